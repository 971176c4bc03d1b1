/*
 * Formats numbers for display: values below a million print as grouped digits, and larger ones are
 * scaled to millions, billions and so on with two decimals. Awake stores the instance in the
 * static Instance, which callers use.
 */
using UnityEngine;

public class NumberConverter : MonoBehaviour
{
    public static NumberConverter Instance;

    private string[] longNames = { " Million", " Billion", " Trillion", " Quadrillion", " Quintillion", " Sextillion", " Septillion", " Octillion", " Nonillion", " Decillion" };
    private string[] shortNames = { "M", "B", "T", "Qa", "Qi", "Sx", "Sp", "Oc", "No", "Dc" };

    void Awake()
    {
        Instance = this;
    }

    public string GetNumberIntoString(float number, bool noDecimals = false, bool shortName = false)
    {
        return GetNumberIntoStringDouble(number, noDecimals, shortName);
    }

    public string GetNumberIntoStringDouble(double number, bool noDecimals, bool shortName)
    {
        if (number < 1000000)
        {
            // With decimals, up to two show, so 1234.5 prints "1,234.5".
            return number.ToString(noDecimals ? "#,###0" : "#,###0.##");
        }

        double value = number / 1000000;
        int tier = 0;
        // Divided by the largest power of 1,000 it reaches; past Decillion it stays in Decillions.
        while (value >= 1000 && tier < longNames.Length - 1)
        {
            value /= 1000;
            tier++;
        }
        return value.ToString("f2") + (shortName ? shortNames[tier] : longNames[tier]);
    }
}
