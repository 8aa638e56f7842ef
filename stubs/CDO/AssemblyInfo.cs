// Stand-in for the CDO interop assembly: lets the PP4_RedoLib stand-in reach the MIME message behind a CDO message.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("PP4_RedoLib")]
