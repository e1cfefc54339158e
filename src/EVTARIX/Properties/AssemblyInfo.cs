using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("EVTARIX.Tests")]
