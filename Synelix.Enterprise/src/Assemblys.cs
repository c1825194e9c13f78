/*
 * Keeps a list of assembly simple names, gathered from the assemblies loaded in an application
 * domain and optionally from their references, and keeps only names that contain one of a set of
 * filter strings. Load with an AppDomain clears the list and starts the walk. The Assembly
 * overload follows references and adds to the list without clearing it. Each name is stored once,
 * and GetAssembly loads an assembly by name only when that name is in the list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Synelix.Enterprise
{
    public class Assemblys
    {
        private List<string> FList;

        public Assemblys()
        {
            FList = new List<string>();
        }

        public void Add(string ANameSpaceName)
        {
            FList.Add(ANameSpaceName);
        }

        public int IndexOf(string ANameSpaceName)
        {
            // Compares each stored name through the indexer with a case-sensitive equality test,
            // returns the first position found, or -1 when the name is absent.
            for (int i = 0; i < FList.Count; i++)
            {
                if (this[i] == ANameSpaceName)
                {
                    return i;
                }
            }
            return -1;
        }

        public void Clear()
        {
            FList.Clear();
        }

        public Assembly GetAssembly(string ANameSpaceName)
        {
            int index = this.IndexOf(ANameSpaceName);
            if (index >= 0) 
            {
                // Loads by the simple name passed in, so the result depends on how Assembly.Load
                // resolves that name and not on anything stored here.
                return Assembly.Load(ANameSpaceName);
            }
            return null;
        }

        public void Load(AppDomain Domain, string[] Filters, bool Recursion = false)
        {
            Clear();
            Assembly[] asss = Domain.GetAssemblies();
            foreach (Assembly ass in asss)
            {
                // A name already in the list is skipped, so an assembly reached earlier through
                // recursion is not walked a second time.
                if (IndexOf(ass.GetName().Name) == -1)
                {
                    bool filtered = false;
                    // A name is kept when any filter is a substring of it, so an empty Filters
                    // array keeps nothing. Example: the filter "Synelix" keeps
                    // "Synelix.Enterprise" but not "System.Xml".
                    for (int i = 0; i < Filters.Length; i++)
                    {
                        if (ass.GetName().Name.IndexOf(Filters[i]) >= 0)
                        {
                            filtered = true; 
                            break;
                        }
                    }
                    if (filtered)
                    {
                        Add(ass.GetName().Name);
                        if (Recursion)
                        {
                            Load(ass, Filters, Recursion);
                        }
                    }
                }
            }
        }

        public void Load(Assembly AAssembly, string[] Filters, bool Recursion = false)
        {
            AssemblyName[] names = AAssembly.GetReferencedAssemblies();
            foreach (AssemblyName name in names)
            {
                // The name is added before the recursion, which stops reference cycles: when the
                // walk comes back to this name, IndexOf finds it and skips it.
                if (IndexOf(name.Name) == -1)
                {
                    bool filtered = false;
                    for (int i = 0; i < Filters.Length; i++)
                    {
                        if (name.Name.IndexOf(Filters[i]) >= 0)
                        {
                            filtered = true; break;
                        }
                    }
                    if (filtered)
                    {
                        Add(name.Name);
                        if (Recursion)
                        {
                            // Each referenced assembly is loaded by name so its own references can
                            // be read, and a failed load throws out of the whole walk.
                            Assembly ass = Assembly.Load(name.Name);
                            Load(ass, Filters, Recursion);
                        }
                    }
                }
            }
        }

        public string this[int Index]
        {
            get { return FList[Index]; }
        }

        public int Count
        {
            get { return FList.Count; }
        }
    }
}
