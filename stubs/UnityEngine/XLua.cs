// Stand-in for XLua (not the real library): the Hotfix/LuaCallCSharp attributes and a LuaEnv that runs Lua
// chunks with MoonSharp; `require(name)` resolves through the loaders added with AddLoader.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MoonSharp.Interpreter;

namespace XLua
{
    public enum HotfixFlag { Stateless = 0 }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
    public sealed class HotfixAttribute : Attribute
    {
        public HotfixAttribute(HotfixFlag e = HotfixFlag.Stateless) { }
    }

    public enum GenFlag { No = 0 }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class LuaCallCSharpAttribute : Attribute
    {
        public LuaCallCSharpAttribute(GenFlag flag = GenFlag.No) { }
    }

    public class LuaException : Exception
    {
        public LuaException(string message, Exception inner = null) : base(message, inner) { }
    }

    public class LuaEnv : IDisposable
    {
        /// <summary>Returns the module's source for the name in filepath, or null to let the next loader try.</summary>
        public delegate byte[] CustomLoader(ref string filepath);

        readonly List<CustomLoader> loaders = new List<CustomLoader>();
        Script script;
        readonly Table loaded;

        public LuaEnv()
        {
            // Preset_SoftSandbox leaves out MoonSharp's io and os-system modules, whereas xLua's
            // LuaEnv opens Lua's full standard libraries.
            script = new Script(CoreModules.Preset_SoftSandbox);
            script.Options.DebugPrint = s => UnityEngine.Debug.Log(s);
            var package = script.Globals.Get("package");
            if (package.Type != DataType.Table) { package = DynValue.NewTable(script); script.Globals["package"] = package; }
            var l = package.Table.Get("loaded");
            if (l.Type != DataType.Table) { l = DynValue.NewTable(script); package.Table["loaded"] = l; }
            loaded = l.Table;
            script.Globals["require"] = DynValue.NewCallback(Require, "require");
        }

        public void AddLoader(CustomLoader loader) => loaders.Add(loader);

        // Like Lua's require: cached in package.loaded; the first loader returning non-null wins.
        DynValue Require(ScriptExecutionContext ctx, CallbackArguments args)
        {
            string name = args.AsType(0, "require", DataType.String, false).String;
            var cached = loaded.Get(name);
            if (!cached.IsNil()) return cached;
            // Only loaders added with AddLoader are tried, whereas xLua's LuaEnv also falls back
            // to loading from Resources and StreamingAssets.
            foreach (var loader in loaders)
            {
                string path = name;
                byte[] code = loader(ref path);
                if (code == null) continue;
                var fn = script.LoadString(Encoding.UTF8.GetString(code).TrimStart('\uFEFF'), null, "@" + path);
                var result = script.Call(fn, DynValue.NewString(name));
                if (result.IsNil() || result.IsVoid()) result = loaded.Get(name).IsNil() ? DynValue.True : loaded.Get(name);
                loaded[name] = result;
                return result;
            }
            throw new ScriptRuntimeException("module '" + name + "' not found");
        }

        /// <summary>Runs a chunk; returns its results (empty when none). Lua errors surface as LuaException.</summary>
        public object[] DoString(string chunk, string chunkName = "chunk", object env = null)
        {
            if (script == null) throw new InvalidOperationException("LuaEnv has been disposed");
            try
            {
                var r = script.DoString(chunk, env as Table, chunkName);
                if (r.Type == DataType.Tuple) return r.Tuple.Select(v => v.ToObject()).ToArray();
                return r.IsVoid() ? new object[0] : new[] { r.ToObject() };
            }
            catch (InterpreterException e) { throw new LuaException(e.DecoratedMessage ?? e.Message, e); }
            catch (LuaException) { throw; }
            catch (Exception e) { throw new LuaException(e.Message, e); }
        }

        public void Dispose()
        {
            script = null;
            loaders.Clear();
        }
    }
}
