/*
 * Lazily creates one ZrAutoMachine and hands that same shared instance to every caller of
 * CreateInstace.
 */
namespace ZrCheckClassAutoMachineSet
{
    public class ZrAutoMachineFactory
    {
        private static IZrAutoMachine zrAutoMachine;

        public static IZrAutoMachine CreateInstace()
        {
            if (zrAutoMachine == null)
            {
                zrAutoMachine = new ZrAutoMachine();
            }
            return zrAutoMachine;
        }
    }
}
