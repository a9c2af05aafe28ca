using System;
using System.Drawing;
using System.Reflection;
using TelsaNex.Licensing.Data.Ui.Properties;

namespace TelsaNex.Licensing.Data.Ui.Example {
    // Prints every label and every icon with its size, read through the resource class as a UI would.
    internal static class Program {
        private static void Main() {
            foreach (PropertyInfo property in typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)) {
                object value = property.GetValue(null);
                if (value is string label) {
                    Console.WriteLine("{0}: {1}", property.Name, label);
                } else if (value is Bitmap icon) {
                    Console.WriteLine("{0}: {1}x{2}", property.Name, icon.Width, icon.Height);
                }
            }
        }
    }
}
