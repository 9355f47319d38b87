/*
 * Three alignment choices, left, center and right, numbered zero to two.
 */
namespace GarvaRo.Forms
{
    public enum enumAlign
    {
        左 = 0,
        中央 = 1,
        右 = 2
    }

}
