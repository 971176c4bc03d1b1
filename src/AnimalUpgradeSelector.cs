using UnityEngine;

/// <summary>
/// Each button copies its own number into a static shared by every instance, as IntSelect does.
/// </summary>
public class AnimalUpgradeSelector : MonoBehaviour
{
    public static int toolTipInt;
    public static int tradeNumberStatic;
    public int toolTip;
    public int tradeNumber;

    public void ToolTipSelector()
    {
        toolTipInt = toolTip;
    }
    public void TradeNumberSelector()
    {
        tradeNumberStatic = tradeNumber;
    }
}
