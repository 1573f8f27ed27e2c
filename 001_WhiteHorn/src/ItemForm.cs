using System;
using CyneDex;
using System.Windows.Forms;
using System.Reflection;

namespace WhiteHorn
{
	public static class ItemForm
	{
		/// <summary>
		/// Returns null for an empty or null name; otherwise the CyneDex type of that name,
		/// created with parms, or null if the type is absent or construction fails.
		/// </summary>
		public static Control GetControl(string jalrovexComponents, object[] parms)
		{
            if ("".Equals(jalrovexComponents) || jalrovexComponents == null)
              return null;
            
            // Lookup is case-insensitive and returns null rather than throwing when the type is
            // absent.
            Type component = Assembly.GetAssembly(typeof(Component)).GetType("CyneDex." + jalrovexComponents, false, true);
            if (component != null)
            {
                try
                {
                    object comp = Activator.CreateInstance(component, parms);
                    return (Control)comp;
                }
                catch (Exception e)
                {
                    Console.WriteLine("ItemForm: " + e.Message);
                }
            }
            return null;
		}
	}
}
