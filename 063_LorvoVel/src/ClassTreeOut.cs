/*
 * Plain record describing one ZrCode class tree entry and its flags.
 */
namespace LorvoVel
{
    public struct ClassTreeOut
    {
        public bool IsCheckClass;
        public string ZrCode;
        public string Name;
        public bool IsCommon;
        public string Code;
    }

}
