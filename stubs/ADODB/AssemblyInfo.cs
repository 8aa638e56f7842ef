// Stand-in for the ADODB interop assembly: lets the CDO and PP4_RedoLib stand-ins reach a stream's bytes.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("CDO")]
[assembly: InternalsVisibleTo("PP4_RedoLib")]
