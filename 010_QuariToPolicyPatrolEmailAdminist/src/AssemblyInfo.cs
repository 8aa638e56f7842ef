// Version of the administration console (shown in its about box and in the support request's file list).
using System.Reflection;

[assembly: AssemblyTitle("Policy Patrol Email Administration")]
[assembly: AssemblyVersion("5.0.0.0")]
[assembly: AssemblyFileVersion("5.0.0.0")]
