/*
 * Tick states 0 to 2, with the same values as the calculation service's TickType.
 */
namespace RSAP.Calculation.Other_Classes
{
    public enum TickType : int
    {
        None = 0,
        Orange = 1,
        Green = 2
    }
}
