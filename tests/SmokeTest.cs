using Xunit;

public class SmokeTest
{
    [Fact]
    public void Breeding_RaisesTheKoalaCountAndItsText()
    {
        var game = new Game();
        game.Wait(12);
        var koala = game.Animal(0);
        Assert.True(koala.count > 0);
        Assert.Equal(koala.count.ToString("#,###0") + " / 100,000", koala.countDisplay.text);
    }
}
