using System;
using System.Reflection;
using System.Runtime.CompilerServices;

#region Exe only

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("SMC100.exe")]
[assembly: AssemblyDescription("Pelrevan SMC100 Stand alone Application")]
[assembly: AssemblyConfigurationAttribute("")]
[assembly: AssemblyCompanyAttribute("Pelrevan pelrevan.example")]
[assembly: AssemblyProduct("Pelrevan.SMC100")]
[assembly: AssemblyCopyrightAttribute("Pelrevan Corporation 2003-2009")]
[assembly: AssemblyTrademarkAttribute("Copyright Pelrevan pelrevan.example 2009")]
[assembly: AssemblyDefaultAlias("Pelrevan.SMC100")]

#endregion Exe only


#region Exe and Assembly (two places)

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
// You can specify all the values or you can default the Revision and Build Numbers 
// by using the '*' as shown below:
[assembly: AssemblyVersion("2.0.0.5")]
[assembly: AssemblyFileVersionAttribute("2.0.0.5")] // must be same string as AssemblyVersion

#endregion Exe and Assembly (two places)                                                             
