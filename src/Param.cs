/*
 * Step directions: Forward is +1 and Back is -1.
 */
namespace RenameMe
{
    public struct Param
    {
        public static int Forward = 1;
        public static int Back = -1;
    }
}
