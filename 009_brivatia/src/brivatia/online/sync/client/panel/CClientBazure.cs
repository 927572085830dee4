/*
 * Exposes to COM a client that, on every call, builds a new WCF net.tcp channel to a control
 * service, asks it for a state code or to lock or unlock a comma-separated list of tables, then
 * closes the channel and its factory. The host and port are shared mutable state, read only when a
 * call builds its URL, so they must be set before the call they should affect. Every exception is
 * swallowed, so failures reach the COM caller only as return values.
 */
namespace brivatia.online.sync.client.panel {
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("3A085B86-5F75-4FE5-917E-807F1DD48A29")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ProgId("brivatia.online.sync.client.panel.CClientBazure")]
	public class CClientBazure : _CClientBazure {
		public string server { get; set; } = "localhost";
		public int port { get; set; } = 43050;

		private string serverUrl => $"net.tcp://{server}:{port}/Azure/Controll";

		public string GetServer() => server;
		public void SetServer(string server) => this.server = server;

		public int GetPort() => port;
		public void SetPort(int port) => this.port = port;

		public int BazureState(string taxCode, string yearCode) {
			int res = 0;
			try {
				string url = serverUrl;
				// SecurityMode.None sends messages with no transport or message security, so the
				// service's binding must also use no security or the channel will not open.
				System.ServiceModel.NetTcpBinding binding = new System.ServiceModel.NetTcpBinding(System.ServiceModel.SecurityMode.None);
				// 10485760 is 10 × 1024 × 1024 bytes, and it raises the buffer, message and array
				// limits above the WCF defaults.
				binding.MaxBufferSize = 10485760;
				binding.MaxReceivedMessageSize = 10485760;
				binding.ReaderQuotas.MaxArrayLength = 10485760;

				System.ServiceModel.Description.ServiceEndpoint endpoint = new System.ServiceModel.Description.ServiceEndpoint(
					System.ServiceModel.Description.ContractDescription.GetContract(typeof(si.renvilio.azure.v2.IControllService)), binding,
					new System.ServiceModel.EndpointAddress(url)
				);
				System.ServiceModel.ChannelFactory<si.renvilio.azure.v2.IControllService> factory = new System.ServiceModel.ChannelFactory<si.renvilio.azure.v2.IControllService>(endpoint);
				si.renvilio.azure.v2.IControllService channel = null;
				try {
				channel = factory.CreateChannel();

				((System.ServiceModel.IClientChannel)channel).Open();
				res = channel.State(taxCode, yearCode);
				((System.ServiceModel.IClientChannel)channel).Close();
				channel = null;

				factory.Close();
				factory = null;
				} catch {
					if (channel != null) ((System.ServiceModel.IClientChannel)channel).Abort();
					factory.Abort();
					throw;
				}

			} catch { res = 9000; }
			// Any exception, from building the endpoint through factory.Close, makes the result
			// 9000 instead of propagating.
			return res;
		}
		public bool BazureLock(string taxCode, string yearCode, string table) {
			bool res = false;
			try {
				string url = serverUrl;
				System.ServiceModel.NetTcpBinding binding = new System.ServiceModel.NetTcpBinding(System.ServiceModel.SecurityMode.None);
				binding.MaxBufferSize = 10485760;
				binding.MaxReceivedMessageSize = 10485760;
				binding.ReaderQuotas.MaxArrayLength = 10485760;

				System.ServiceModel.Description.ServiceEndpoint endpoint = new System.ServiceModel.Description.ServiceEndpoint(
					System.ServiceModel.Description.ContractDescription.GetContract(typeof(si.renvilio.azure.v2.IControllService)), binding,
					new System.ServiceModel.EndpointAddress(url)
				);
				System.ServiceModel.ChannelFactory<si.renvilio.azure.v2.IControllService> factory = new System.ServiceModel.ChannelFactory<si.renvilio.azure.v2.IControllService>(endpoint);
				si.renvilio.azure.v2.IControllService channel = null;
				try {
				channel = factory.CreateChannel();

				((System.ServiceModel.IClientChannel)channel).Open();
				// RemoveEmptyEntries drops empty items, so "a,,b," sends ["a","b"]. A null table
				// throws and yields false.
				string[] tables = table.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
				res = channel.Lock(taxCode, yearCode, tables);
				((System.ServiceModel.IClientChannel)channel).Close();
				channel = null;

				factory.Close();
				factory = null;
				} catch {
					if (channel != null) ((System.ServiceModel.IClientChannel)channel).Abort();
					factory.Abort();
					throw;
				}
			} catch { res = false; }
			// A thrown exception and a refusal from the server both return false.
			return res;
		}
		public bool BazureUnlock(string taxCode, string yearCode, string table) {
			bool res = false;
			try {
				string url = serverUrl;
				System.ServiceModel.NetTcpBinding binding = new System.ServiceModel.NetTcpBinding(System.ServiceModel.SecurityMode.None);
				binding.MaxBufferSize = 10485760;
				binding.MaxReceivedMessageSize = 10485760;
				binding.ReaderQuotas.MaxArrayLength = 10485760;

				System.ServiceModel.Description.ServiceEndpoint endpoint = new System.ServiceModel.Description.ServiceEndpoint(
					System.ServiceModel.Description.ContractDescription.GetContract(typeof(si.renvilio.azure.v2.IControllService)), binding,
					new System.ServiceModel.EndpointAddress(url)
				);
				System.ServiceModel.ChannelFactory<si.renvilio.azure.v2.IControllService> factory = new System.ServiceModel.ChannelFactory<si.renvilio.azure.v2.IControllService>(endpoint);
				si.renvilio.azure.v2.IControllService channel = null;
				try {
				channel = factory.CreateChannel();

				((System.ServiceModel.IClientChannel)channel).Open();
				// Without RemoveEmptyEntries, "a,,b," sends ["a","","b",""], including the empty
				// names.
				string[] tables = table.Split(new char[] { ',' });
				res = channel.Unlock(taxCode, yearCode, tables);
				((System.ServiceModel.IClientChannel)channel).Close();
				channel = null;

				factory.Close();
				factory = null;
				} catch {
					if (channel != null) ((System.ServiceModel.IClientChannel)channel).Abort();
					factory.Abort();
					throw;
				}
			} catch { res = false; }
			// As in BazureLock, any exception returns false.
			return res;
		}

	}
}
