/*
 * Loads every .dll embedded as a manifest resource into the current process and answers
 * AssemblyResolve requests from that set, so helper libraries need not sit beside the executable.
 * Each constructor subscribes the one static resolver to the app domain, at most once, and then
 * loads the resources. Loaded assemblies go into one static dictionary, keyed by full assembly name
 * and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace DradaTec.Other
{
    public abstract class AssemblyResourceLoaderBase
    {
        public static IDictionary<string, Assembly> assemblyList =
            new Dictionary<string, Assembly>();
        public EventHandler<Exception> OnException;

        public AssemblyResourceLoaderBase() : this(AppDomain.CurrentDomain) { }
        public AssemblyResourceLoaderBase(AppDomain appDomain)
        {
            appDomain.AssemblyResolve -= appDomainOnAssemblyResolve;
            appDomain.AssemblyResolve += appDomainOnAssemblyResolve;
            appDomainLoadResourceDlls();
        }

        private void appDomainLoadResourceDlls()
        {
            // The calling assembly here is the one running the base constructor, so the resources
            // scanned are those of the assembly holding this code.
            var assembly = Assembly.GetCallingAssembly();
            var resources = assembly.GetManifestResourceNames();
            foreach (var resource in resources)
            {
                if (resource.ToLower().Contains("wgssstu.dll")) {
                    // this is a special case, it is unmanaged, and needs to be handled special
                        continue;

                }

                // The match is case-sensitive, so a resource ending in .DLL is skipped.
                if (resource.EndsWith(".dll"))
                {
                    using (Stream stream = assembly.GetManifestResourceStream(resource))
                    {
                        if (stream == null)
                        {
                            continue;
                        }

                        byte[] bytes = new byte[stream.Length];
                        stream.Read(bytes, 0, bytes.Length);

                        try
                        {
                            Assembly objAssemly = Assembly.Load(bytes);
                            // An assembly whose full name is already registered is discarded, so
                            // constructing several loaders never adds duplicates.
                            if (assemblyList.ContainsKey(objAssemly.FullName))
                            {
                                continue;
                            }
                            assemblyList.Add(objAssemly.FullName, objAssemly);
                        }
                        catch (Exception ex)
                        {
                            OnException?.Invoke(this, ex);
                        }

                    }
                }
            }
        }


        /// <summary>
        /// Matches only on the exact full name requested; returning null lets resolution fall
        /// through to other handlers or fail.
        /// </summary>
        private static Assembly appDomainOnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (assemblyList.ContainsKey(args.Name))
            {
                return assemblyList[args.Name];
            }
            return null;
        }
    }

}
