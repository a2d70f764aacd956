/*
 * Registers a handler that resolves assemblies requested by this assembly from the bundled
 * dependency list. The list is parsed once into a dictionary from each key to a shared Entry. Each
 * Entry loads its assembly at most once, first by extracting it from CompressedFilesList into
 * memory and otherwise by Assembly.Load. OnModuleLoad must run before any such request for the
 * handler to take effect.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace PDFShared
{
  /// <summary>
  /// Resolves dependencies requested by this assembly from a list of bundled dependencies.
  /// </summary>
  internal static class ResolveAssemblies
  {
    private static readonly Assembly MainAssembly;
    /// <summary>
    /// Built lazily by LoadCache and assigned only once fully filled, so readers that see it
    /// non-null see every key.
    /// </summary>
    private static volatile Dictionary<string, Entry> _dependencyCache;

    /// <summary>
    /// <para>The format of this string is:</para>
    /// Assembly1|key1|key2|key3:...:AssemblyN|key1|key2|key3...
    /// </summary>
    private const string Dependencies = "DEPENDENCIES_PLACEHOLDER";

    static ResolveAssemblies()
    {
      MainAssembly = typeof(ResolveAssemblies).Assembly;
    }

    /// <summary>
    /// Nothing is resolved by this class until this subscription has run.
    /// </summary>
    internal static void OnModuleLoad()
    {
      AppDomain.CurrentDomain.AssemblyResolve += OnResolveEvent;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static Assembly OnResolveEvent(object sender, ResolveEventArgs args) //This is called if a resource is not found by the normal process
    {
      // Requests from other assemblies, or with no requesting assembly, return null and are left
      // to other handlers.
      if (args.RequestingAssembly != MainAssembly)
        return null;

      //Prevent infinite loops if the resource is not found for some reason
      if (inResolve) //Using ThreadStaticAttribute so this doesn't need locking
        return null;

      return Resolve(args.Name);
    }

    /// <summary>
    /// Per thread, so a nested resolve on another thread is not blocked while this thread is
    /// resolving.
    /// </summary>
    [ThreadStatic]
    private static bool inResolve;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static Assembly Resolve(string assemblyFullName)
    {
      Entry entry;

      try
      {
        // Loading an entry can raise AssemblyResolve again on this thread, and the flag makes that
        // nested call return null.
        inResolve = true;
        
        LoadCache();

        // args.Name is matched ordinally against the keys, so a key must equal the requested full
        // name exactly.
        if (!_dependencyCache.TryGetValue(assemblyFullName, out entry))
          return null;

        return entry.Load();
      }
      finally
      {
        // Cleared even when loading throws, so later resolves on this thread still run.
        inResolve = false;
      }
    }

    private static void LoadCache()
    {
      if (_dependencyCache == null)
      {
        Assembly ass = MainAssembly;
        // The second null check inside the lock stops two threads from both building the
        // dictionary.
        lock (ass)
        {
          if (_dependencyCache == null)
          {
            var dependencies = Dependencies;
            string[] names = dependencies.Split(':');
            int assemblyCount = names.Length;

            var tmp = new Dictionary<string, Entry>(2, StringComparer.Ordinal);
            for (int i = 0; i != assemblyCount; i++)
            {
              string name_with_data = names[i];
              // The first segment is the name to load, and every following segment is a lookup key
              // for that same Entry.
              var nameWithData = name_with_data.Split('|');
              var entry = new Entry(nameWithData[0]);
              for (int j = 1, count2 = nameWithData.Length; j != count2; j++)
              {
                var mac = nameWithData[j];
                // Dictionary.Add throws on a key that appears twice, including across different
                // assemblies.
                tmp.Add(mac, entry);
              }
            }
            _dependencyCache = tmp;
          }
        }
      }
    }

    private sealed class Entry
    {
      private readonly string _name;
      private volatile Assembly _assembly;

      internal Entry(string name)
      {
        _name = name;
      }

      /// <summary>
      /// Double-checked locking on the entry itself, so concurrent requests for one entry load it
      /// once.
      /// </summary>
      internal Assembly Load()
      {
        if (_assembly == null)
        {
          Entry entry_ = this;
          lock (entry_)
          {
            if (_assembly == null)
              _assembly = LoadFromCodeBase(_name);
          }
        }
        return _assembly;
      }

      private static Assembly LoadFromCodeBase(string shortName)
      {
        // Assembly.Load runs only when extraction returns null.
        return CompressedFilesList.TryExtractToMemoryOfCurrentDomain(shortName) 
               ?? Assembly.Load(shortName);
      }
    }
  }
}
