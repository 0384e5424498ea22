// Part of the Word window program, a stand-in for Microsoft Word (which can't be had here): what
// regasm and Word do with a COM add-in, and only what WordSmart needs. There is no COM on Mono,
// so an add-in is created from the assembly recorded with its ProgId.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using AddinExpress.MSO;
using Microsoft.Win32;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    public static class AddinLoader
    {
        // Where ADXRegister records add-ins for Word: HKEY_CURRENT_USER\<this>\<ProgId>.
        private const string AddinsKey = @"Software\Microsoft\Office\Word\Addins";

        // As regasm does: calls each public static [ComRegisterFunction] method with its type.
        public static void Register(string assemblyPath)
        {
            CallRegistrationFunctions(assemblyPath, typeof(ComRegisterFunctionAttribute));
        }

        // As regasm /u does: calls each public static [ComUnregisterFunction] method with its type.
        public static void Unregister(string assemblyPath)
        {
            CallRegistrationFunctions(assemblyPath, typeof(ComUnregisterFunctionAttribute));
        }

        private static void CallRegistrationFunctions(string assemblyPath, Type attribute)
        {
            foreach (Type t in Assembly.LoadFrom(assemblyPath).GetExportedTypes())
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
                    if (m.IsDefined(attribute, false))
                        m.Invoke(null, new object[] { t });
        }

        // Creates each add-in registered to load at startup and connects it to app. An add-in that
        // fails to load is reported on stderr and left out, as Word goes on without it.
        public static List<ADXAddinModule> LoadAll(Word.Application app)
        {
            List<ADXAddinModule> modules = new List<ADXAddinModule>();
            using (RegistryKey addins = Registry.CurrentUser.OpenSubKey(AddinsKey))
            {
                if (addins == null) return modules;
                foreach (string progId in addins.GetSubKeyNames())
                {
                    using (RegistryKey key = addins.OpenSubKey(progId))
                    {
                        string path = key.GetValue("Assembly") as string;
                        if (path == null || (Convert.ToInt32(key.GetValue("LoadBehavior", 0)) & 2) == 0) continue;
                        string folder = Path.GetDirectoryName(path);
                        AppDomain.CurrentDomain.AssemblyResolve += (sender, e) => FindNextTo(folder, e.Name);
                        try
                        {
                            ADXAddinModule module = Create(progId, path);
                            module.OnConnection(app);
                            modules.Add(module);
                        }
                        catch (Exception e)
                        {
                            Console.Error.WriteLine("Add-in " + progId + " could not be loaded: " + e.Message);
                        }
                    }
                }
            }
            return modules;
        }

        // As the add-in's shim does by giving it an application base of its own: an assembly asked
        // for by name (e.g. a resource reader) is looked for next to the add-in.
        private static Assembly FindNextTo(string folder, string assemblyName)
        {
            string file = Path.Combine(folder, new AssemblyName(assemblyName).Name + ".dll");
            return File.Exists(file) ? Assembly.LoadFrom(file) : null;
        }

        // ProgIds are compared ignoring case, as COM does (Mono's registry keeps key names in
        // lower case).
        private static ADXAddinModule Create(string progId, string assemblyPath)
        {
            foreach (Type t in Assembly.LoadFrom(assemblyPath).GetExportedTypes())
                if (typeof(ADXAddinModule).IsAssignableFrom(t)
                    && string.Equals(Marshal.GenerateProgIdForType(t), progId, StringComparison.OrdinalIgnoreCase))
                    return (ADXAddinModule)Activator.CreateInstance(t);
            throw new TypeLoadException("No add-in module with ProgId " + progId + " in " + assemblyPath);
        }

        // As Word does when it closes: each add-in gets OnBeginShutdown.
        public static void ShutdownAll(IEnumerable<ADXAddinModule> modules)
        {
            foreach (ADXAddinModule module in modules)
                module.OnBeginShutdown();
        }
    }
}
