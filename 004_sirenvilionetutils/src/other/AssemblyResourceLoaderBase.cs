/*
 * Loads assemblies embedded as manifest resources into memory and hands them to the app domain's
 * AssemblyResolve event, so derived classes can use libraries not shipped as separate files. Every
 * constructor call re-hooks the static resolve handler and rescans the resources. Two named
 * resources are written as files beside the calling assembly when absent, and the second of them
 * is also loaded in memory. Loaded assemblies go into a static dictionary keyed by full name,
 * which the handler reads, and load failures go to OnException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security;
using System.Runtime.Remoting;

namespace si.renvilio.net.utils.other
{
    /// <summary>
    /// Base for the COM classes that need embedded DLLs. Every instance loads the embedded
    /// resources again; a single shared AssemblyResolve handler is kept per app domain.
    /// </summary>
    public abstract class AssemblyResourceLoaderBase
    {
        /// <summary>
        /// Shared by every instance and subclass. Keys are Assembly.FullName, which must equal
        /// ResolveEventArgs.Name exactly for the handler to match.
        /// </summary>
        public static IDictionary<string, Assembly> assemblyList = new Dictionary<string, Assembly>();
        /// <summary>
        /// Invoked with the exception when an embedded assembly fails to load. The scan then moves
        /// on to the next resource.
        /// </summary>
        public EventHandler<Exception> OnException;

        public AssemblyResourceLoaderBase() : this(AppDomain.CurrentDomain)
        {
        }

        public AssemblyResourceLoaderBase(AppDomain appDomain)
        {
            // Removing before adding keeps a single subscription of the static handler per domain,
            // even though each instance runs this constructor.
            appDomain.AssemblyResolve -= appDomainOnAssemblyResolve;
            appDomain.AssemblyResolve += appDomainOnAssemblyResolve;
            appDomainLoadResourceDlls();
        }

        private void appDomainLoadResourceDlls()
        {
            // Both the resources and the folder for written files come from the assembly
            // GetCallingAssembly returns, the one whose method called this method.
            Assembly callingAssembly = Assembly.GetCallingAssembly();
            string[] mnames = callingAssembly.GetManifestResourceNames();

            foreach (string manifest in mnames)
            {
                string savePath = "";

                // Matched case-insensitively. The file is written only when none exists at the
                // target path, so an existing copy is never replaced.
                if (manifest.ToLower().Equals("si.renvilio.net.utils._embed.dll.pdfium.dll"))
                {
                    string directoryName = System.IO.Path.GetDirectoryName(callingAssembly.Location);
                    savePath = System.IO.Path.Combine(directoryName, "pdfium.dll");

                    if (!File.Exists(savePath))
                    {
                        using (Stream stream = callingAssembly.GetManifestResourceStream(manifest))
                        {
                            if (stream == null)
                                continue;

                            var data = new byte[stream.Length];
                            stream.Read(data, 0, data.Length);
                            File.WriteAllBytes(savePath, data);
                        }
                    }
                        
                }
                else
                {
                    if (manifest.ToLower().Equals("si.renvilio.net.utils._embed.dll.pdfiumviewer.dll"))
                    {
                        string directoryName = System.IO.Path.GetDirectoryName(callingAssembly.Location);
                        savePath = System.IO.Path.Combine(directoryName, "pdfiumviewer.dll");

                        if (!File.Exists(savePath))
                        {
                            using (Stream stream = callingAssembly.GetManifestResourceStream(manifest))
                            {
                                if (stream == null)
                                    continue;

                                var data = new byte[stream.Length];
                                stream.Read(data, 0, data.Length);
                                File.WriteAllBytes(savePath, data);
                            }
                        }
                    }

                    // This check is case-sensitive and not in an else, so the second written file
                    // is loaded here too when its resource name ends in lowercase ".dll".
                    if (manifest.EndsWith(".dll"))
                    {
                        using (Stream stream = callingAssembly.GetManifestResourceStream(manifest))
                        {
                            if (stream == null)
                                continue;

                            var data = new byte[stream.Length];
                            stream.Read(data, 0, data.Length);

                            try
                            {
                                Assembly asm = Assembly.Load(data);
                                // On a duplicate full name the first assembly stays registered,
                                // although Assembly.Load has already run on the new bytes.
                                if (assemblyList.ContainsKey(asm.FullName))
                                {
                                    continue;
                                }
                                assemblyList.Add(asm.FullName, asm);
                            }
                            catch (Exception ex)
                            {
                                OnException?.Invoke(this, ex);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for unknown names, so the runtime goes on with its normal resolution
        /// failure. For example, a request naming a different version than the stored full name
        /// misses.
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
