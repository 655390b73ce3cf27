/*
 * Starts the out-of-process antivirus scanning service: Main sets the C runtime locale, then
 * passes KseOutprocService.Run two container-building callbacks, a service name and two relative
 * paths.
 */
using Enterprise.Common;
using Enterprise.Common.Interop;
using Enterprise.Common.LiteContainer;
using Enterprise.Common.LiteContainer.EagerInitialization;
using Enterprise.Common.OutprocInfrastructure;
using BusinessRules.Scanning.OutprocInfrastructure;
using Kse.Containers;
using Kse.Containers.Antivirus;

namespace Antivirus.OutprocScanner
{
	public static class Program
	{
		public static void Main()
		{
			// This runs before Run, so the locale is set before any service code starts.
			CrtLocaleManager.SetLocaleForBinaryDelivery();
			KseOutprocService.Run<KseOutprocServiceContainer>(new ContainerCreatorsHolder<KseOutprocServiceContainer>(KseAntivirusScannerContainer.CreateCommonOutprocContainer, CreateOutprocContainer), "AntivirusOutprocService", @"x86ServicesDll\", @"bases\av\bases\");
		}

		private static void CreateOutprocContainer(ILiteContainerContentManager container, IEagerObjectsInitializer eagerObjectsInitializer, KseOutprocServiceContainer commonContainer)
		{
			// The new object is discarded, so only what its constructor does with the passed
			// containers takes effect.
			new KseAntivirusScannerContainer(container, eagerObjectsInitializer, commonContainer);
		}
	}
}
