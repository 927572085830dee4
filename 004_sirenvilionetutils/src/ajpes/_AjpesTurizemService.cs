/*
 * Declares the late-bound COM contract of a service: a test-mode flag, a credential setter,
 * certificate listing, loading and activation by thumbprint, two parallel batch groups, and lookup
 * tables returned as arrays. Each group has five methods, Zacni, Dodaj, Poslji, Odgovor and
 * Zakljuci, spaced by ten DispIds. Dodaj takes one row model, Poslji returns a status model, and
 * Odgovor returns an array of row models. Call order and behavior belong to the implementing
 * class, since only the contract is declared here.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;


using si.renvilio.net.utils.ajpes;
using si.renvilio.net.utils.certificate;
using System.Runtime.InteropServices;



namespace si.renvilio.net.utils.ajpes {
    [ComVisible(true)]
    [Guid("D3D0901F-7290-4B45-BDB7-C76C64E863F7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AjpesTurizemService {
        /// <summary>
        /// DispIds are grouped by range: 1 and 2 for settings, the 10s for certificates, the 100s
        /// and 200s for the two batch groups, and 500 to 550 for lookup tables. Late-bound callers
        /// depend on these exact numbers.
        /// </summary>
        [DispId(1)]
        bool AjpesTestMode { set; get; }

        [DispId(2)]
        void AjpesUsernamePassword(string username, string password);

        [DispId(10)]
        string[] CertifikatList();

        [DispId(11)]
        CertificateModel CertifikatLoad(string thumbprint);

        /// <summary>
        /// Returns only a bool, so a COM caller learns whether activation succeeded but gets no
        /// reason.
        /// </summary>
        [DispId(15)]
        bool CertifikatAktiviraj(string thumbprint);

        [DispId(100)]
        bool KnjigaGostovZacni();

        [DispId(110)]
        bool KnjigaGostovDodaj(KnjigaGostovModel vrstica);

        [DispId(120)]
        KnjigaGostovStatusModel KnjigaGostovPoslji();

        /// <summary>
        /// The SafeArray return marshaling is kept on every array getter so COM clients receive the
        /// arrays the same way.
        /// </summary>
        [DispId(130)]
        [return: MarshalAs(UnmanagedType.SafeArray)]

        KnjigaGostovModel[] KnjigaGostovOdgovor();
        
        [DispId(140)]
        bool KnjigaGostovZakljuci();
        
        [DispId(200)]
        bool MesecnoPorociloZacni();

        [DispId(210)]
        bool MesecnoPorociloDodaj(MesecnoPorociloModel vrstica);

        [DispId(220)]
        MesecnoPorociloStatusModel MesecnoPorociloPoslji();

        [DispId(230)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        MesecnoPorociloModel[] MesecnoPorociloOdgovor();
        
        [DispId(240)]
        bool MesecnoPorociloZakljuci();

        [DispId(500)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        SifrantDrzavModel[] GetSifrantDrzav();

        [DispId(510)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        SifrantOprostitevTakseModel[] GetSifrantOprostitveTakse();

        [DispId(520)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        SifrantTipDokumentaModel[] GetSifrantTipDokumenta();

        [DispId(530)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        SifrantNapakModel[] GetSifrantNapak();

        [DispId(540)]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        SifrantStatusPorocilModel[] GetSifrantStatusPorocil();

        [DispId(550)]
        [return: MarshalAs(UnmanagedType.SafeArray)]

        SifrantCasovneOmejitveModel[] GetSifrantCasovnihOmejitev();


    }
}
