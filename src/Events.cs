using System;
using Microsoft.Xna.Framework.Input;
using LuaInterface;

namespace LuaLibrary
{
    public class Events
    {
        Lua luaVM;
        string name;
        string precomp;

        #region Public Getter/Setter
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        #endregion

        /* Constructor
         * Sets up the events system
         */
        public Events(string name, ref Lua lua)
        {
            this.name = name;
            luaVM = lua;
            // The Lua strings built below call the global SetKey and OnKeyPress functions, so this
            // file must define them. A relative path resolves against the working directory.
            luaVM.DoFile("FunctionHandler.lua");
        }

        /* OnKeyPress Event
         * Call this to trigger event!
         */
        public void OnKeyPress(Keys k)
        {
            //Precompute String
            precomp = ("OnKeyPress('" + k.ToString() + "')");

            // The key name comes from Keys.ToString, so Keys.A sends OnKeyPress('A').
            luaVM.DoString(precomp);
        }

        /* SetKey
         * Set an event based on a key in the global
         * event
         */
        public void SetKey(Keys k, string luaCMD)
        {
            // luaCMD must name a Lua global. If it is unset, the binding is skipped with no error.
            // The name is inserted unquoted so Lua passes its value, e.g. SetKey('Space', jump).
            if (luaVM[luaCMD] == null)
                return;

            //Build the precomp command to be compiled
            precomp = ("SetKey('" + k.ToString() + "', " + luaCMD + ")");

            //Compile the lua inline string
            luaVM.DoString(precomp);
        }

        /* SetKey
         * Set an event based on a key in the global
         * event
         */
        public void SetKey(string k, string luaCMD)
        {
            // Same lookup as above. Here the key is free text, so it is escaped before quoting.
            if (luaVM[luaCMD] == null)
                return;

            //Build the precomp command to be compiled
            precomp = ("SetKey('" + EscapeLuaString(k) + "', " + luaCMD + ")");

            //Compile the lua inline string
            luaVM.DoString(precomp);
        }

        /* Set Name
         * Allows you to change title
         */
        public void SetName(string name)
        {
            this.name = name;
        }

        // Escapes a value for use inside a single-quoted Lua string
        private static string EscapeLuaString(string value)
        {
            if (value == null)
                return string.Empty;

            // Backslashes are doubled first, so the backslashes added for quotes and newlines are
            // not doubled again.
            return value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
        }
    }
}
