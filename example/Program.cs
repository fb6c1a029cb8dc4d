/*
 * Registers a named string and an unnamed int in UnitySingleton.Container, then resolves and
 * prints both.
 */
#:project ../src
using Obtato.Elvevio.BizLogic.DI;
using Unity;

UnitySingleton.Container.RegisterInstance("greeting", "Hello from the shared container");
UnitySingleton.Container.RegisterInstance(42);

var container = UnitySingleton.Container;
System.Console.WriteLine(container.Resolve<string>("greeting"));
System.Console.WriteLine(container.Resolve<int>());
