/*
 * Hosts a Lua script that classifies job text: Init runs the script file once so its global
 * GetJobClass is defined, and later calls pass the job content to that function and return its
 * result.
 */
using System;
using System.Text;
using KeraLua;

namespace Harotaro
{
    internal class LuaScripting : IDisposable
    {
        private Lua Lua = new Lua(true) { Encoding = Encoding.UTF8 };
        internal LuaScripting()
        {
        }
        public void Dispose()
        {
            this.Lua?.Close();
            this.Lua?.Dispose();
            this.Lua = null;
        }
        internal void Init(string fileName)
        {
            Lua.OpenLibs();
            if (Lua.LoadFile(fileName) != LuaStatus.OK) throw new Exception(Lua.ToString(1));
            if (Lua.PCall(0, 0, 0) != LuaStatus.OK) throw new Exception(Lua.ToString(1));

        }
        internal string GetJobClass(string jobContent)
        {
            Lua.GetGlobal("GetJobClass");
            Lua.PushString(jobContent);
            var status = Lua.PCall(1, 1, 0);
            // After PCall the top slot holds either the result or the error message, and popping
            // it keeps the stack balanced between calls.
            var result = Lua.ToString(-1);
            Lua.Pop(1);
            if (status != LuaStatus.OK) throw new Exception(result);
            return result;
        }
    }
}
