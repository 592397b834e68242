// The stand-in phone's launcher: as Android starts the app's launcher activity, it starts the head's
// [Activity(MainLauncher = true)] and runs the text screen on the console until quit or the app closes.
using System.Reflection;

StandIn.Screen.Launch(Assembly.Load("SuperDad.Droid")).Run(System.Console.In, System.Console.Out);
