using System.Reflection;

[assembly: AssemblyVersion("1.0.9622.17886")]
