// Stand-ins for the maker's libraries.
using Enterprise.Common.LiteContainer;
using Enterprise.Common.LiteContainer.EagerInitialization;
using Enterprise.Common.OutprocInfrastructure;
using Kse.Containers;

namespace Enterprise.Common.Interop
{
	public static class CrtLocaleManager
	{
		public static void SetLocaleForBinaryDelivery()
		{
		}
	}
}

namespace Enterprise.Common.LiteContainer
{
	public interface ILiteContainerContentManager : ICollection<Func<string, string>>
	{
	}
}

namespace Enterprise.Common.LiteContainer.EagerInitialization
{
	public interface IEagerObjectsInitializer
	{
	}
}

namespace Enterprise.Common.OutprocInfrastructure
{
	public record ContainerCreatorsHolder<T>(Func<string, T> CreateCommon, Action<ILiteContainerContentManager, IEagerObjectsInitializer, T> CreateOutproc);
}

namespace BusinessRules.Scanning.OutprocInfrastructure
{
	public class KseOutprocService : List<Func<string, string>>, ILiteContainerContentManager, IEagerObjectsInitializer
	{
		public static void Run<T>(ContainerCreatorsHolder<T> holder, string serviceName, string servicesDllPath, string basesPath)
		{
			var service = new KseOutprocService();
			holder.CreateOutproc(service, service, holder.CreateCommon(basesPath.Replace('\\', '/')));
			while (Console.ReadLine() is string path)
			{
				Console.WriteLine(service[0](path));
			}
		}
	}
}

namespace Kse.Containers
{
	public record KseOutprocServiceContainer(string BasesPath);
}

namespace Kse.Containers.Antivirus
{
	public class KseAntivirusScannerContainer
	{
		public static KseOutprocServiceContainer CreateCommonOutprocContainer(string basesPath)
		{
			return new(basesPath);
		}

		public KseAntivirusScannerContainer(ILiteContainerContentManager container, IEagerObjectsInitializer eagerObjectsInitializer, KseOutprocServiceContainer commonContainer)
		{
			container.Add(path => Directory.GetFiles(commonContainer.BasesPath).FirstOrDefault(basePath => File.ReadAllText(path).Contains(File.ReadAllText(basePath))) ?? "clean");
		}
	}
}
