/*
 * Holds process-wide callbacks that other code registers and invokes later, where each Call method
 * returns true when no callback is set and otherwise returns the callback's result.
 */
namespace CyneDex
{
    public static class DelegateContainer
    {
        public static CyneDex.Konnex.ImportedData KNX_DATA;
        private static Check f;
        private static KNXItems fun;
        public delegate bool Check();
        public delegate bool KNXItems(CyneDex.Konnex.ImportedData data);

        public static void SetDelegate(Check funct)
        {
            f = funct;
        }

        public static bool CallDelegate()
        {
            // A later registration replaces the earlier one, and an unset check counts as passing.
            return f == null || f();
        }

        public static void SetKNXItemsDelegate(KNXItems funct)
        {
            fun = funct;
        }

        public static bool CallKNXItemsDelegate(CyneDex.Konnex.ImportedData data)
        {
            return fun == null || fun(data);
        }
    }
}
