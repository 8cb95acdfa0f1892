using System;
using System.IO;
using LuaLibrary;
using Microsoft.Xna.Framework.Input;

namespace Example
{
    /* Example game
     * Binds two keys to the functions of script.lua and fires them
     * for the key names read from standard input, one a line
     */
    class Program
    {
        static void Main()
        {
            // FunctionHandler.lua and script.lua are copied beside the binary
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);

            LuaVirtual lv = new LuaVirtual();
            lv.Register("Print", null, typeof(Console).GetMethod("WriteLine", new[] { typeof(string) }));
            lv.DoFile("script.lua");

            lv.SetEvent(lv.MakeEvent("Game"));
            lv.Events.SetKey(Keys.Space, "jump");
            lv.Events.SetKey("Enter", "fire");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Keys k;
                if (Enum.TryParse(line, out k) && Enum.IsDefined(typeof(Keys), k))
                    lv.Events.OnKeyPress(k);
                else
                    Console.WriteLine(lv.Events.Name + ": no key named " + line);
            }
        }
    }
}
