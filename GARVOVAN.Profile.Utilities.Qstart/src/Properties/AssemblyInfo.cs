using System.Runtime.CompilerServices;

// The tests drive the program's internal classes (ActivateMonitor, DeviceReading) as the program does.
[assembly: InternalsVisibleTo("GARVOVAN.Tests")]
