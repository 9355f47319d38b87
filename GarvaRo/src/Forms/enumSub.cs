/*
 * Staff slot: the main staff at zero, then sub-staff one through five.
 */
namespace GarvaRo.Forms
{
    public enum enumSub
    {
        主担当 = 0,
        サブ1 = 1,
        サブ2 = 2,
        サブ3 = 3,
        サブ4 = 4,
        サブ5 = 5
    }
}
