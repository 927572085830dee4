using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace brivatia.online.sync.client.panel
{
	// Define a Guid for the interface exposed by our COM component.
	[GuidAttribute( "87B0BBBF-8ABF-4be8-9D3D-7DC2A243AB4C" ),
	// The methods of the interface are accessible only through IDispatch; in other words, only late binding is allowed.
	InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
	// Expose the interface as visible to COM.
	ComVisible(true)]
	public interface _CClientPanel
	{
		[DispId( 1 )]
		bool ClientStart();
		[DispId( 2 )]
		bool ClientStop();
		[DispId( 3 )]
		bool ClientLock( string table );
		[DispId( 50 )]
		bool ClientLockFast(string table);
		[DispId( 4 )]
		bool ClientUnlock( string table );

		// parameters from cs
		[DispId( 5 )]
		string GetServer();
		[DispId( 6 )]
		void SetServer( string server );
		[DispId( 7 )]
		int GetPort();
		[DispId( 8 )]
		void SetPort( int port );
		[DispId( 9 )]
		string GetYearCode();
		[DispId( 10 )]
		void SetYearCode( string yearCode );
		[DispId( 11 )]
		string GetParentProcess();
		[DispId( 12 )]
		void SetParentProcess( string processName );
		[DispId( 13 )]
		int GetParentCheckInterval();
		[DispId( 14 )]
		void SetParentCheckInterval( int checkInterval );
		[DispId( 15 )]
		void Settings();

		[DispId(22)]
		bool IsStatusReady();
		[DispId(21)]
		bool IsSyncReady();
		[DispId(23)]
		bool IsVersionOk();

		// v 3.5.2
		[DispId( 16 )]
		bool IsConfigured();

		[DispId( 17 )]
		bool TransferRequired();

		[DispId( 18 )]
		bool TransferSource();

		[DispId( 19 )]
		bool TransferDestination();

		[DispId( 20 )]
		bool TransferDestinationWaitForSource();

		[DispId(100)]
		string MaxVersionOutOfContext(string taxNumber, string year);

		[DispId(150)]
		int StatusConnection();

		[DispId(51)]
		int StatusPartnership();
	}
}
