/*
 * Converts an eSLOG 2.0 invoice XML file into the eSLOG 1.6 simple-invoice layout and exposes that
 * conversion to COM callers. The public entry point wraps the private converter. The converter
 * loads the source, binds prefix x to the 2.0 namespace and walks the source sections in a fixed
 * order, appending one destination element after another under a single Racun element. Party
 * blocks and invoice lines are built by two dedicated builders. Most reads go through small
 * helpers that turn a missing node into an empty string and cut long texts into at most four
 * fixed-size pieces. Nothing is kept between calls, so each conversion builds fresh documents.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using QRCoder;
using System.Windows;

namespace si.renvilio.net.utils.eslog
{
    /// <summary>
    /// Registered for COM under a fixed GUID; with ClassInterfaceType.None no class interface is
    /// generated, so COM clients reach the methods only through the implemented
    /// _EslogConverterLocalService interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("7F3571B9-2CBC-4A01-9674-EE51DEEC14B7")]
    [ClassInterface(ClassInterfaceType.None)]
    public class EslogConverterLocalService : _EslogConverterLocalService
    {
        /// <summary>
        /// Returns true only when the converter ran to the end and saved the output. Any exception
        /// is written to the console and turned into false, so callers get no exception detail.
        /// Such exceptions include a missing or malformed source file, a missing header segment or
        /// an unparseable date.
        /// </summary>
        public bool ESlog20ToESlog16File(string eslog20FileName, string eslog16FileName) {
            bool succ = false;
            try {
                succ = xmlConvert20To16(eslog20FileName, eslog16FileName);
            } catch(Exception e) {
                Console.WriteLine(e);
            }
            return succ;
        }

        /// <summary>
        /// Reads sourceFile and writes destinationFile. The output elements are appended in the
        /// order the sections below run, so reordering the blocks changes the element order in the
        /// output. The source must contain /Invoice/M_INVOIC/S_BGM, because the header reads
        /// dereference that node directly.
        /// </summary>
        private static bool xmlConvert20To16(string sourceFile, string destinationFile) {
            XmlNode xnSrc;
            XmlNodeList xnlSrc;
            XmlElement xelDst, xelSec;
            string str;

            XmlDocument xdocSrc = new XmlDocument();
            // With no resolver, DTDs and external entities named in the source are not fetched
            // while loading.
            xdocSrc.XmlResolver = null;
            xdocSrc.Load(sourceFile);
            XmlNamespaceManager xns = new XmlNamespaceManager(xdocSrc.NameTable);
            // Every XPath below uses the x prefix, so source elements must be in the
            // urn:eslog:2.00 namespace or no query will match.
            xns.AddNamespace("x", "urn:eslog:2.00");

            XmlDocument xdocDst = new XmlDocument();
            XmlNode xnend = xdocDst.CreateXmlDeclaration("1.0", "utf-8", null);
            xdocDst.AppendChild(xnend);
            XmlElement xDstRoot = xdocDst.CreateElement("IzdaniRacunEnostavni");
            xDstRoot.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            xDstRoot.SetAttribute("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
            // This attribute is placed in the XMLSchema-instance namespace, not in the empty
            // namespace, and points to the 1.6 schema file.
            xDstRoot.SetAttribute("noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance", "http://www.gzs.si/e-poslovanje/sheme/eSLOG_1-6_EnostavniRacun.xsd");

            XmlElement xelDstInvoice = xdocDst.CreateElement("Racun");
            // The whole invoice body hangs under this single element, which gets a fixed Id value.
            xelDstInvoice.SetAttribute("Id", "data");

            // -- glava racuna 
            xnSrc = xdocSrc.SelectSingleNode("/x:Invoice/x:M_INVOIC/x:S_BGM", xns);
            // xnSrc now holds the S_BGM header node and keeps it until the reference-document
            // block; the invoice-title text further down reads from it again.
            xelDst = xdocDst.CreateElement("GlavaRacuna");

            str = xmlReadInnerText(xnSrc, xns, "x:C_C002/x:D_1001");
            if(!string.IsNullOrEmpty(str)) xelDst.AppendChild(createElement(xdocDst, "VrstaRacuna", str));
            else xelDst.AppendChild(createElement(xdocDst, "VrstaRacuna", "380")); //380 commercial invoice, 381 credit note

            str = xmlReadInnerText(xnSrc, xns, "x:C_C106/x:D_1004");
            if(!string.IsNullOrEmpty(str)) xelDst.AppendChild(createElement(xdocDst, "StevilkaRacuna", str));

            // Both elements are always written. Payment means defaults to "0" and purpose code to
            // "OTHR" when the matching free-text segment is absent.
            xelDst.AppendChild(createElement(xdocDst, "NacinPlacila", xmlGetNacinPlacila(xdocSrc, xns)));                        // UN/ECE 4461
            xelDst.AppendChild(createElement(xdocDst, "KodaNamena", xmlGetKodaNamena(xdocSrc, xns)));                            // UN/ECE 4451

            xelDstInvoice.AppendChild(xelDst);

            // -- datumi racuna 
            xnlSrc = xdocSrc.SelectNodes("/x:Invoice/x:M_INVOIC/x:S_DTM", xns);
            // Each S_DTM with a non-empty date qualifier becomes its own DatumiRacuna. Segments
            // without a qualifier are skipped even when they carry a date.
            foreach(XmlNode xn in xnlSrc) {
                str = xn.SelectSingleNode("x:C_C507/x:D_2005", xns)?.InnerXml;
                if(!string.IsNullOrEmpty(str)) {
                    xelDst = xdocDst.CreateElement("DatumiRacuna");

                    xelDst.AppendChild(createElement(xdocDst, "VrstaDatuma", str));     // UN/ECE 2005
                    str = xn.SelectSingleNode("x:C_C507/x:D_2380", xns)?.InnerXml;
                    // Only this date is reformatted. An unparseable value throws, and the public
                    // method then returns false for the whole file.
                    if(!string.IsNullOrEmpty(str)) xelDst.AppendChild(createElement(xdocDst, "DatumRacuna", strToFullDateTime(str)));

                    xelDstInvoice.AppendChild(xelDst);
                }
            }

            // -- lokacije
            xelDst = xdocDst.CreateElement("Lokacije");
            // The location block carries only a fixed location type and is always written.
            xelDst.AppendChild(createElement(xdocDst, "VrstaLokacije", "91"));                                                   // UN/ECE 3227
            xelDstInvoice.AppendChild(xelDst);

            // -- poljuben tekst
            xnlSrc = xdocSrc.SelectNodes("/x:Invoice/x:M_INVOIC/x:S_FTX", xns);
            foreach(XmlNode xn in xnlSrc) {
                str = xn.SelectSingleNode("x:D_4451", xns)?.InnerXml;
                if(!string.IsNullOrEmpty(str)) {
                    string resStr = "";
                    string vr = "", txt1 = "", txt2 = "", txt3 = "", txt4 = "";

                    resStr = "";
                    // DOC keeps a single text as the specification. REG and GEN gather
                    // continuation texts and split them. PMD uses the text itself as the label.
                    // Every other qualifier leaves both resStr and vr empty.
                    switch(str) {
                        case "DOC": // specifiacija:
                            vr = "SPECIFIKACIJA";
                            txt1 = xmlReadInnerText(xn, xns, "x:C_C108/x:D_4440");
                            break;
                        case "REG": // dodaten tekst
                            resStr = xmlReadInnerTextMulti(xn, xns, "x:C_C108/x:D_4440");
                            // Splits into 70-character pieces and keeps four at most. For example,
                            // 150 characters give pieces of 70, 70 and 10, and txt4 stays empty.
                            strSplit(resStr, 70, out txt1, out txt2, out txt3, out txt4);
                            if(!string.IsNullOrEmpty(txt1)) vr = "DODATNI_TEKST";
                            break;
                        case "GEN": // dodaten tekst
                            resStr = xmlReadInnerTextMulti(xn, xns, "x:C_C108/x:D_4440");
                            strSplit(resStr, 70, out txt1, out txt2, out txt3, out txt4);
                            if(!string.IsNullOrEmpty(txt1)) vr = "DODATNI_TEKST";
                            break;
                        case "PMD": // produkt*:
                            // Here the text lands in vr, which is written as Tekst1. txt1 stays
                            // empty, so no VrstaBesedila is written for PMD.
                            vr = xmlReadInnerText(xn, xns, "x:C_C108/x:D_4440");
                            break;
                    }

                    // Skips every qualifier not handled above, including PAI and ALQ, whose texts
                    // were already consumed in the header.
                    if(string.IsNullOrEmpty(resStr) && string.IsNullOrEmpty(vr)) {
                        continue;
                    }

                    xelDst = xdocDst.CreateElement("PoljubnoBesedilo");
                    // The AAI text type is written only when both a label and a first text piece
                    // exist, which is the DOC and REG/GEN case.
                    if(!string.IsNullOrEmpty(vr) && !string.IsNullOrEmpty(txt1)) xelDst.AppendChild(createElement(xdocDst, "VrstaBesedila", "AAI"));
                    xelSec = xdocDst.CreateElement("Besedilo");
                    if(!string.IsNullOrEmpty(vr)) xelSec.AppendChild(createElement(xdocDst, "Tekst1", vr));
                    if(!string.IsNullOrEmpty(txt1)) xelSec.AppendChild(createElement(xdocDst, "Tekst2", txt1));
                    if(!string.IsNullOrEmpty(txt2)) xelSec.AppendChild(createElement(xdocDst, "Tekst3", txt2));
                    if(!string.IsNullOrEmpty(txt3)) xelSec.AppendChild(createElement(xdocDst, "Tekst4", txt3));
                    if(!string.IsNullOrEmpty(txt4)) xelSec.AppendChild(createElement(xdocDst, "Tekst5", txt4));
                    xelDst.AppendChild(xelSec);

                    xelDstInvoice.AppendChild(xelDst);
                }
            }

            // -- ST dokumenta
            str = xmlReadInnerText(xnSrc, xns, "x:C_C106/x:D_1004");
            // The invoice number comes from xnSrc, which still points at S_BGM because nothing has
            // reassigned it since the header. Moving the reference-document lookup above this
            // would make the read target G_SG1 instead.
            if(!string.IsNullOrEmpty(str)) {
                xelDst = xdocDst.CreateElement("PoljubnoBesedilo");
                xelDst.AppendChild(createElement(xdocDst, "VrstaBesedila", "AAI"));

                xelSec = xdocDst.CreateElement("Besedilo");
                xelSec.AppendChild(createElement(xdocDst, "Tekst1", "NASLOV_RACUNA"));
                xelSec.AppendChild(createElement(xdocDst, "Tekst2", str));
                xelDst.AppendChild(xelSec);

                xelDstInvoice.AppendChild(xelDst);
            }

            // -- prodajalec
            str = xmlGetKontaktProdajalca(xdocSrc, xns);
            // The SU contact name of the SE party is written as a FAKTURIST text. It is empty, and
            // then skipped, when either the party or the contact is missing.
            if(!string.IsNullOrEmpty(str)) {
                xelDst = xdocDst.CreateElement("PoljubnoBesedilo");
                xelDst.AppendChild(createElement(xdocDst, "VrstaBesedila", "AAI"));

                xelSec = xdocDst.CreateElement("Besedilo");
                xelSec.AppendChild(createElement(xdocDst, "Tekst1", "FAKTURIST"));
                xelSec.AppendChild(createElement(xdocDst, "Tekst2", str));
                xelDst.AppendChild(xelSec);

                xelDstInvoice.AppendChild(xelDst);
            }

            // -- referencni dokumenti
            xnSrc = xdocSrc.SelectSingleNode("/x:Invoice/x:M_INVOIC/x:G_SG1", xns);
            // Only the first G_SG1 is used. VrstaDokumenta is set even when the qualifier is
            // empty, and StevilkaDokumenta is always written.
            if(xnSrc != null) {
                xelDst = xdocDst.CreateElement("ReferencniDokumenti");
                str = xmlReadInnerText(xnSrc, xns, "x:S_RFF/x:C_C506/x:D_1153");
                xelDst.SetAttribute("VrstaDokumenta", str);
                str = xmlReadInnerText(xnSrc, xns, "x:S_RFF/x:C_C506/x:D_1154");
                xelDst.AppendChild(createElement(xdocDst, "StevilkaDokumenta", str));

                xelDstInvoice.AppendChild(xelDst);
            }

            // -- dobavitelj
            xnSrc = xdocSrc.SelectSingleNode("/x:Invoice/x:M_INVOIC/x:G_SG2[x:S_NAD[x:D_3035[text() = \"BY\"]]]", xns);
            // Source party qualifiers are renamed on output: BY becomes IV, SE becomes II, and DP
            // becomes BY. Only the first group of each qualifier is used, and a missing one is
            // simply left out.
            if(xnSrc != null) {
                xelDst = xmlFillPodatkiPodjetja(xdocSrc, xns, xdocDst, xnSrc, "IV");
                xelDstInvoice.AppendChild(xelDst);
            }

            // -- prodajalec
            xnSrc = xdocSrc.SelectSingleNode("/x:Invoice/x:M_INVOIC/x:G_SG2[x:S_NAD[x:D_3035[text() = \"SE\"]]]", xns);
            if(xnSrc != null) {
                xelDst = xmlFillPodatkiPodjetja(xdocSrc, xns, xdocDst, xnSrc, "II");
                xelDstInvoice.AppendChild(xelDst);
            }

            // -- kupec
            xnSrc = xdocSrc.SelectSingleNode("/x:Invoice/x:M_INVOIC/x:G_SG2[x:S_NAD[x:D_3035[text() = \"DP\"]]]", xns);
            if(xnSrc != null) {
                xelDst = xmlFillPodatkiPodjetja(xdocSrc, xns, xdocDst, xnSrc, "BY");
                xelDstInvoice.AppendChild(xelDst);
            }

            // -- valuta
            xnSrc = xdocSrc.SelectSingleNode("/x:Invoice/x:M_INVOIC/x:G_SG7/x:S_CUX/x:C_C504", xns);
            // Only the first currency segment is read. Both currency children are written even
            // when their values are empty.
            if(xnSrc != null) {
                xelDst = xdocDst.CreateElement("Valuta");
                str = xmlReadInnerText(xnSrc, xns, "x:D_6347");
                xelDst.AppendChild(createElement(xdocDst, "VrstaValuteRacuna", str));
                str = xmlReadInnerText(xnSrc, xns, "x:D_6345");
                xelDst.AppendChild(createElement(xdocDst, "KodaValute", str));

                xelDstInvoice.AppendChild(xelDst);
            }

            // --  nacini placiila ter roki
            xelDst = xdocDst.CreateElement("PlacilniPogoji");
            // PlacilniPogoji is appended even when no G_SG8 exists, leaving it empty. Only the
            // first G_SG8 is read, and when it exists both child blocks are written even if empty.
            xnSrc = xdocSrc.SelectSingleNode("/x:Invoice/x:M_INVOIC/x:G_SG8", xns);
            if(xnSrc != null) {
                xelSec = xdocDst.CreateElement("PodatkiORokih");
                str = xmlReadInnerText(xnSrc, xns, "x:S_PAT/x:D_4279");
                if(!string.IsNullOrEmpty(str)) xelSec.AppendChild(createElement(xdocDst, "VrstaPogoja", str));
                xelDst.AppendChild(xelSec);

                xelSec = xdocDst.CreateElement("PlacilniRoki");
                str = xmlReadInnerText(xnSrc, xns, "x:S_DTM/x:C_C507/x:D_2005");
                if(!string.IsNullOrEmpty(str)) xelSec.AppendChild(createElement(xdocDst, "VrstaDatumaPlacilnegaRoka", str));
                str = xmlReadInnerText(xnSrc, xns, "x:S_DTM/x:C_C507/x:D_2380");
                // Unlike the invoice dates, the payment due date is copied as written in the
                // source, without reformatting.
                if(!string.IsNullOrEmpty(str)) xelSec.AppendChild(createElement(xdocDst, "Datum", str));
                xelDst.AppendChild(xelSec);
            }
            xelDstInvoice.AppendChild(xelDst);

            // -- postavke
            xnlSrc = xdocSrc.SelectNodes("/x:Invoice/x:M_INVOIC/x:G_SG26", xns);
            // Each G_SG26 line group becomes its own PostavkeRacuna, in source order.
            if(xnlSrc != null) {
                foreach(XmlNode xls in xnlSrc) {
                    xelDstInvoice.AppendChild(xmlFillPostavkeRacuna(xdocSrc, xns, xdocDst, xls));
                }
            }
            // -- zbiren davek
            xnlSrc = xdocSrc.SelectNodes("/x:Invoice/x:M_INVOIC/x:G_SG52", xns);
            // Each tax group yields one summary. The summary holds one tax type/rate block
            // followed by one ZneskiDavkov per amount composite in that group.
            foreach(XmlNode xs in xnlSrc) {
                xelDst = xdocDst.CreateElement("PovzetekDavkovRacuna");

                xelSec = xdocDst.CreateElement("DavkiRacuna");
                str = xmlReadInnerText(xs, xns, "x:S_TAX/x:C_C241/x:D_5153");
                if(!string.IsNullOrEmpty(str)) xelSec.AppendChild(createElement(xdocDst, "VrstaDavka", str));
                str = xmlReadInnerText(xs, xns, "x:S_TAX/x:C_C243/x:D_5278");
                if(!string.IsNullOrEmpty(str)) xelSec.AppendChild(createElement(xdocDst, "OdstotekDavka", str));
                xelDst.AppendChild(xelSec);

                foreach(XmlNode xlsx in xs.SelectNodes("x:S_MOA/x:C_C516", xns)) {
                    xelSec = xdocDst.CreateElement("ZneskiDavkov");
                    str = xmlReadInnerText(xlsx, xns, "x:D_5025");
                    if(!string.IsNullOrEmpty(str)) xelSec.AppendChild(createElement(xdocDst, "VrstaZneskaDavka", str));
                    str = xmlReadInnerText(xlsx, xns, "x:D_5004");
                    if(!string.IsNullOrEmpty(str)) xelSec.AppendChild(createElement(xdocDst, "ZnesekDavka", str));
                    xelDst.AppendChild(xelSec);
                }
                xelDstInvoice.AppendChild(xelDst);
            }
            // -- zbiren znesek
            xnlSrc = xdocSrc.SelectNodes("/x:Invoice/x:M_INVOIC/x:G_SG50", xns);
            // Each G_SG50 reads only its first amount composite. Each summary also gets a fixed PQ
            // payment reference, so several G_SG50 groups repeat it.
            foreach(XmlNode xs in xnlSrc) {
                xelDst = xdocDst.CreateElement("PovzetekZneskovRacuna");

                xelSec = xdocDst.CreateElement("ZneskiRacuna");
                str = xmlReadInnerText(xs, xns, "x:S_MOA/x:C_C516/x:D_5025");
                if(!string.IsNullOrEmpty(str)) xelSec.AppendChild(createElement(xdocDst, "VrstaZneska", str));
                str = xmlReadInnerText(xs, xns, "x:S_MOA/x:C_C516/x:D_5004");
                if(!string.IsNullOrEmpty(str)) xelSec.AppendChild(createElement(xdocDst, "ZnesekRacuna", str));
                xelDst.AppendChild(xelSec);

                // -- placilo
                xelSec = xdocDst.CreateElement("SklicZaPlacilo");
                xelSec.AppendChild(createElement(xdocDst, "SklicPlacila", "PQ"));
                xelDst.AppendChild(xelSec);

                xelDstInvoice.AppendChild(xelDst);
            }

            // The root is attached only after the body is complete, after the XML declaration that
            // was appended first.
            xDstRoot.AppendChild(xelDstInvoice);
            xdocDst.AppendChild(xDstRoot);

            // Any existing destination file is removed before saving. An exception from Save still
            // reaches the public wrapper.
            if(File.Exists(destinationFile)) File.Delete(destinationFile);
            xdocDst.Save(destinationFile);

            // Reaching this point means the file was written; every failure path leaves by
            // exception instead.
            return true;
        }

        /// <summary>
        /// Builds one PodatkiPodjetja from a G_SG2 party group node, writing vrsta as the output
        /// party type. The name/address block is always produced. The financial, reference and
        /// contact blocks are added only when they have content.
        /// </summary>
        private static XmlElement xmlFillPodatkiPodjetja(XmlDocument xsrc, XmlNamespaceManager xns, XmlDocument xdoc, XmlNode node, string vrsta) {
            XmlElement xMain, xSec, xNaz;
            string str;
            string txt1 = "", txt2 = "", txt3 = "", txt4 = "";

            xMain = xdoc.CreateElement("PodatkiPodjetja");

            xSec = xdoc.CreateElement("NazivNaslovPodjetja");
            xSec.AppendChild(createElement(xdoc, "VrstaPartnerja", vrsta)); // UN/ECE 3035

            //-----
            xNaz = xdoc.CreateElement("IdentifikacijaPartnerja");
            // An empty identification or name wrapper is still appended, because these two
            // wrappers are added without a child-count check.
            str = xmlReadInnerText(node, xns, "x:S_NAD/x:C_C082/x:D_3039");
            if(!string.IsNullOrEmpty(str)) xNaz.AppendChild(createElement(xdoc, "StevilkaPartnerja", str));
            str = xmlReadInnerText(node, xns, "x:S_NAD/x:C_C082/x:D_1131");
            if(!string.IsNullOrEmpty(str)) xNaz.AppendChild(createElement(xdoc, "Agencija", str));
            xSec.AppendChild(xNaz);

            //-----
            xNaz = xdoc.CreateElement("NazivPartnerja");
            str = xmlReadInnerText(node, xns, "x:S_NAD/x:C_C080/x:D_3036");
            // Names are cut into 35-character pieces, four at most. For example, an 80-character
            // name becomes NazivPartnerja1 to NazivPartnerja3 with 35, 35 and 10 characters, and
            // anything past 140 characters is dropped.
            strSplit(str, 35, out txt1, out txt2, out txt3, out txt4);
            if(!string.IsNullOrEmpty(txt1)) xNaz.AppendChild(createElement(xdoc, "NazivPartnerja1", txt1));
            if(!string.IsNullOrEmpty(txt2)) xNaz.AppendChild(createElement(xdoc, "NazivPartnerja2", txt2));
            if(!string.IsNullOrEmpty(txt3)) xNaz.AppendChild(createElement(xdoc, "NazivPartnerja3", txt3));
            if(!string.IsNullOrEmpty(txt4)) xNaz.AppendChild(createElement(xdoc, "NazivPartnerja4", txt4));
            xSec.AppendChild(xNaz);

            //-----
            str = xmlReadInnerTextMulti(node, xns, "x:S_NAD/x:C_C059/x:D_3042");
            // Street continuation fields are joined without a separator before splitting, so any
            // spacing must already be inside the source values.
            if(!string.IsNullOrEmpty(str)) {
                strSplit(str, 35, out txt1, out txt2, out txt3, out txt4);
                xNaz = xdoc.CreateElement("Ulica");
                if(!string.IsNullOrEmpty(txt1)) xNaz.AppendChild(createElement(xdoc, "Ulica1", txt1));
                if(!string.IsNullOrEmpty(txt2)) xNaz.AppendChild(createElement(xdoc, "Ulica2", txt2));
                if(!string.IsNullOrEmpty(txt3)) xNaz.AppendChild(createElement(xdoc, "Ulica3", txt3));
                if(!string.IsNullOrEmpty(txt4)) xNaz.AppendChild(createElement(xdoc, "Ulica4", txt4));
                xSec.AppendChild(xNaz);
            }

            //-----
            str = xmlReadInnerText(node, xns, "x:S_NAD/x:D_3164");
            if(!string.IsNullOrEmpty(str)) xSec.AppendChild(createElement(xdoc, "Kraj", str));

            //-----
            str = xmlReadInnerText(node, xns, "x:S_NAD/x:C_C819/x:D_3228");
            if(!string.IsNullOrEmpty(str)) xSec.AppendChild(createElement(xdoc, "NazivDrzave", str));

            //-----
            str = xmlReadInnerText(node, xns, "x:S_NAD/x:D_3251");
            if(!string.IsNullOrEmpty(str)) xSec.AppendChild(createElement(xdoc, "PostnaStevilka", str)); // UN/ECE 3251

            //-----
            str = xmlReadInnerText(node, xns, "x:S_NAD/x:D_3207");
            if(!string.IsNullOrEmpty(str)) xSec.AppendChild(createElement(xdoc, "KodaDrzave", str));  // UN/ECE 3207

            xMain.AppendChild(xSec);


            //---------------------------------------

            xSec = xdoc.CreateElement("FinancniPodatkiPodjetja");
            // Account number, split bank name and BIC are gathered here. The wrapper is kept only
            // if at least one of them was found.
            xNaz = xdoc.CreateElement("BancniRacun");
            //---------
            str = xmlReadInnerText(node, xns, "x:S_FII/x:C_C078/x:D_3194");
            if(!string.IsNullOrEmpty(str)) xNaz.AppendChild(createElement(xdoc, "StevilkaBancnegaRacuna", str));

            str = xmlReadInnerText(node, xns, "x:S_FII/x:C_C078/x:D_3192");
            strSplit(str, 35, out txt1, out txt2, out txt3, out txt4);
            if(!string.IsNullOrEmpty(txt1)) xNaz.AppendChild(createElement(xdoc, "NazivBanke1", txt1));
            if(!string.IsNullOrEmpty(txt2)) xNaz.AppendChild(createElement(xdoc, "NazivBanke2", txt2));
            if(!string.IsNullOrEmpty(txt3)) xNaz.AppendChild(createElement(xdoc, "NazivBanke3", txt3));
            if(!string.IsNullOrEmpty(txt4)) xNaz.AppendChild(createElement(xdoc, "NazivBanke4", txt4));

            str = xmlReadInnerText(node, xns, "x:S_FII/x:C_C088/x:D_3433");
            if(!string.IsNullOrEmpty(str)) xNaz.AppendChild(createElement(xdoc, "BIC", str));
            // BancniRacun is the only possible child, so FinancniPodatkiPodjetja appears exactly
            // when a bank value exists.
            if(xNaz.ChildNodes.Count > 0) xSec.AppendChild(xNaz);

            //---------
            if(xSec.ChildNodes.Count > 0) xMain.AppendChild(xSec);

            //---------------------------------------

            //--------- dobavitelj: "GN"
            str = xmlReadInnerText(node, xns, "x:G_SG3/x:S_RFF/x:C_C506[x:D_1153[text() = \"0199\"]]/x:D_1154");
            // Reference qualifier 0199 is written as GN, and both VA and AHP are written as VA. A
            // party carrying both VA and AHP therefore gets two VA entries.
            if(!string.IsNullOrEmpty(str)) {
                xSec = xdoc.CreateElement("ReferencniPodatkiPodjetja");
                xSec.AppendChild(createElement(xdoc, "VrstaPodatkaPodjetja", "GN"));
                xSec.AppendChild(createElement(xdoc, "PodatekPodjetja", str));
                xMain.AppendChild(xSec);
            }

            //--------- dobavitelj: "VA"
            str = xmlReadInnerText(node, xns, "x:G_SG3/x:S_RFF/x:C_C506[x:D_1153[text() = \"VA\"]]/x:D_1154");
            if(!string.IsNullOrEmpty(str)) {
                xSec = xdoc.CreateElement("ReferencniPodatkiPodjetja");
                xSec.AppendChild(createElement(xdoc, "VrstaPodatkaPodjetja", "VA"));
                xSec.AppendChild(createElement(xdoc, "PodatekPodjetja", str));
                xMain.AppendChild(xSec);
            }

            //--------- prod. in kupec: "VA"
            str = xmlReadInnerText(node, xns, "x:G_SG3/x:S_RFF/x:C_C506[x:D_1153[text() = \"AHP\"]]/x:D_1154");
            if(!string.IsNullOrEmpty(str)) {
                xSec = xdoc.CreateElement("ReferencniPodatkiPodjetja");
                xSec.AppendChild(createElement(xdoc, "VrstaPodatkaPodjetja", "VA"));
                xSec.AppendChild(createElement(xdoc, "PodatekPodjetja", str));
                xMain.AppendChild(xSec);
            }

            //---------------------------------------

            //--------- pooblaceni za ob. osebe
            xSec = xdoc.CreateElement("KontaktiPodjetja");
            //------- predstavnik
            xNaz = xdoc.CreateElement("Komunikacije");
            // Takes number and type from the first communication of the first IC contact group.
            // Each value is written only if present.
            str = xmlReadInnerText(node, xns, "x:G_SG5[x:S_CTA[x:D_3139[text() = \"IC\"]]]/x:S_COM/x:C_C076/x:D_3148");
            if(!string.IsNullOrEmpty(str)) xNaz.AppendChild(createElement(xdoc, "StevilkaKomunikacije", str));
            str = xmlReadInnerText(node, xns, "x:G_SG5[x:S_CTA[x:D_3139[text() = \"IC\"]]]/x:S_COM/x:C_C076/x:D_3155");
            if(!string.IsNullOrEmpty(str)) xNaz.AppendChild(createElement(xdoc, "VrstaKomunikacije", str));
            if(xNaz.ChildNodes.Count > 0) xSec.AppendChild(xNaz);
            // This first KontaktiPodjetja is dropped when it has no Komunikacije child.
            if(xSec.ChildNodes.Count > 0) xMain.AppendChild(xSec);

            //---
            xSec = xdoc.CreateElement("KontaktiPodjetja");
            //------- dobavitelj
            str = xmlReadInnerText(node, xns, "x:G_SG5[x:S_CTA[x:D_3139[text() = \"SU\"]]]/x:S_CTA/x:C_C056/x:D_3412");
            // The SU contact name is written as a PD contact person in a second KontaktiPodjetja
            // block.
            if(!string.IsNullOrEmpty(str)) {
                xNaz = xdoc.CreateElement("KontaktnaOseba");
                xNaz.AppendChild(createElement(xdoc, "TipOsebe", "PD"));
                xNaz.AppendChild(createElement(xdoc, "ImeOsebe", str));
                xSec.AppendChild(xNaz);
            }

            //------- kupec
            str = xmlReadInnerText(node, xns, "x:G_SG5/x:S_COM[x:C_C076[x:D_3155[text() = \"EM\"]]]/x:C_C076/x:D_3148");
            // E-mail and phone are taken from the first matching communication in any contact
            // group, not only the SU contact, and get fixed type codes.
            if(!string.IsNullOrEmpty(str)) {
                xNaz = xdoc.CreateElement("Komunikacije");
                xNaz.AppendChild(createElement(xdoc, "StevilkaKomunikacije", str));
                xNaz.AppendChild(createElement(xdoc, "VrstaKomunikacije", "EM"));
                xSec.AppendChild(xNaz);
            }

            str = xmlReadInnerText(node, xns, "x:G_SG5/x:S_COM[x:C_C076[x:D_3155[text() = \"TE\"]]]/x:C_C076/x:D_3148");
            if(!string.IsNullOrEmpty(str)) {
                xNaz = xdoc.CreateElement("Komunikacije");
                xNaz.AppendChild(createElement(xdoc, "StevilkaKomunikacije", str));
                xNaz.AppendChild(createElement(xdoc, "VrstaKomunikacije", "TE"));
                xSec.AppendChild(xNaz);
            }

            // The second contact block is kept only if a person, e-mail or phone was added.
            if(xSec.ChildNodes.Count > 0) xMain.AppendChild(xSec);

            return xMain;
        }

        /// <summary>
        /// Builds one PostavkeRacuna from a G_SG26 line group node. The Postavka line number comes
        /// first, followed by repeated identification, description, quantity, amount, price and tax
        /// blocks in that fixed order.
        /// </summary>
        private static XmlElement xmlFillPostavkeRacuna(XmlDocument xsrc, XmlNamespaceManager xns, XmlDocument xdoc, XmlNode node) {
            XmlNodeList xnl;
            XmlNode xnSrc;
            XmlElement xPost, xMain, xSec;
            string str;

            string txt1 = "", txt2 = "", txt3 = "", txt4 = "";

            xPost = xdoc.CreateElement("PostavkeRacuna");

            xMain = xdoc.CreateElement("Postavka"); // postavka
            // The Postavka element is appended even when the line number is missing, in which case
            // it is left empty.
            str = xmlReadInnerText(node, xns, "x:S_LIN/x:D_1082");
            if(!string.IsNullOrEmpty(str)) xMain.AppendChild(createElement(xdoc, "StevilkaVrstice", str));
            xPost.AppendChild(xMain);

            //---------- dodatna identifikacija artikla *
            xnl = node.SelectNodes("x:S_PIA", xns);
            // Each additional product identification segment produces its own block, holding only
            // the values it has.
            if(xnl != null) {
                foreach(XmlNode x in xnl) {
                    xMain = xdoc.CreateElement("DodatnaIdentifikacijaArtikla");
                    str = xmlReadInnerText(x, xns, "x:D_4347");
                    if(!string.IsNullOrEmpty(str)) xMain.AppendChild(createElement(xdoc, "VrstaPodatkaArtikla", str)); // UN/ECE 4347
                    str = xmlReadInnerText(x, xns, "x:C_C212/x:D_7140");
                    if(!string.IsNullOrEmpty(str)) xMain.AppendChild(createElement(xdoc, "StevilkaArtiklaDodatna", str));
                    str = xmlReadInnerText(x, xns, "x:C_C212/x:D_7143");
                    if(!string.IsNullOrEmpty(str)) xMain.AppendChild(createElement(xdoc, "VrstaKodeArtiklaDodatna", str)); // UN/ECE 7143

                    xPost.AppendChild(xMain);
                }
            }

            //---------- opisi *
            xnl = node.SelectNodes("x:S_IMD", xns);
            if(xnl != null) {
                foreach(XmlNode x in xnl) {
                    xMain = xdoc.CreateElement("OpisiArtiklov");

                    // Each IMD segment becomes one OpisiArtiklov. The description text is split
                    // into 35-character pieces, so at most 140 characters survive.
                    str = xmlReadInnerText(x, xns, "x:D_7077");
                    if(!string.IsNullOrEmpty(str)) xMain.AppendChild(createElement(xdoc, "KodaOpisaArtikla", str));

                    str = xmlReadInnerText(x, xns, "x:C_C273/x:D_7008");
                    if(!string.IsNullOrEmpty(str)) {
                        xSec = xdoc.CreateElement("OpisArtikla");
                        strSplit(str, 35, out txt1, out txt2, out txt3, out txt4);
                        if(!string.IsNullOrEmpty(txt1)) xSec.AppendChild(createElement(xdoc, "OpisArtikla1", txt1));
                        if(!string.IsNullOrEmpty(txt2)) xSec.AppendChild(createElement(xdoc, "OpisArtikla2", txt2));
                        if(!string.IsNullOrEmpty(txt3)) xSec.AppendChild(createElement(xdoc, "OpisArtikla3", txt3));
                        if(!string.IsNullOrEmpty(txt4)) xSec.AppendChild(createElement(xdoc, "OpisArtikla4", txt4));
                        xMain.AppendChild(xSec);
                    }

                    xPost.AppendChild(xMain);
                }
            }

            //---------- kolicina artikla (QTY) - 1
            xnSrc = node.SelectSingleNode("x:S_QTY", xns);
            // Only the first quantity segment of the line is read.
            if(xnSrc != null) {
                xMain = xdoc.CreateElement("KolicinaArtikla");
                str = xmlReadInnerText(xnSrc, xns, "x:C_C186/x:D_6063");
                if(!string.IsNullOrEmpty(str)) xMain.AppendChild(createElement(xdoc, "VrstaKolicine", str));
                str = xmlReadInnerText(xnSrc, xns, "x:C_C186/x:D_6060");
                if(!string.IsNullOrEmpty(str)) xMain.AppendChild(createElement(xdoc, "Kolicina", str));
                str = xmlReadInnerText(xnSrc, xns, "x:C_C186/x:D_6411");
                // The unit C62 is written as PCE and every other unit passes through unchanged.
                // txt1 is reassigned on every path here, so no leftover description piece can leak
                // into EnotaMere.
                switch(str) {
                    case "C62": txt1 = "PCE"; break;     // enote: UN/ECE 6411, CEFACT 20
                    default: txt1 = str; break;
                }
                if(!string.IsNullOrEmpty(txt1)) xMain.AppendChild(createElement(xdoc, "EnotaMere", txt1));
                xPost.AppendChild(xMain);
            }

            //---------- znesek postavke (X3)
            xnl = node.SelectNodes("x:G_SG27/x:S_MOA", xns);
            // Each MOA in G_SG27 becomes its own ZneskiPostavke, so a line with three amounts
            // yields three blocks.
            if(xnl != null) {
                foreach(XmlNode x in xnl) {
                    xMain = xdoc.CreateElement("ZneskiPostavke");
                    str = xmlReadInnerText(x, xns, "x:C_C516/x:D_5025");
                    if(!string.IsNullOrEmpty(str)) xMain.AppendChild(createElement(xdoc, "VrstaZneskaPostavke", str));
                    str = xmlReadInnerText(x, xns, "x:C_C516/x:D_5004");
                    if(!string.IsNullOrEmpty(str)) xMain.AppendChild(createElement(xdoc, "ZnesekPostavke", str));
                    xPost.AppendChild(xMain);
                }
            }

            //--------- araza postavke (X3)
            xnl = node.SelectNodes("x:G_SG29/x:S_PRI/x:C_C509", xns);
            // Each price composite in G_SG29 becomes one CenaPostavke.
            if(xnl != null) {
                foreach(XmlNode x in xnl) {
                    xMain = xdoc.CreateElement("CenaPostavke");
                    str = xmlReadInnerText(x, xns, "x:D_5125");
                    if(!string.IsNullOrEmpty(str)) xMain.AppendChild(createElement(xdoc, "VrstaCene", str));
                    str = xmlReadInnerText(x, xns, "x:D_5118");
                    if(!string.IsNullOrEmpty(str)) xMain.AppendChild(createElement(xdoc, "Cena", str));

                    xPost.AppendChild(xMain);
                }
            }

            //--------- davek postavke
            xnSrc = node.SelectSingleNode("x:G_SG34", xns);
            // The type and rate come from the first G_SG34 only. The amount query below starts
            // from the line node again, so it gathers amounts from every G_SG34 group of the line.
            if(xnSrc != null) {
                xMain = xdoc.CreateElement("DavkiPostavke");

                xSec = xdoc.CreateElement("DavkiNaPostavki");
                str = xmlReadInnerText(xnSrc, xns, "x:S_TAX/x:C_C241/x:D_5153");
                if(!string.IsNullOrEmpty(str)) xSec.AppendChild(createElement(xdoc, "VrstaDavkaPostavke", str));
                str = xmlReadInnerText(xnSrc, xns, "x:S_TAX/x:C_C243/x:D_5278");
                if(!string.IsNullOrEmpty(str)) xSec.AppendChild(createElement(xdoc, "OdstotekDavkaPostavke", str));
                xMain.AppendChild(xSec);

                xnl = node.SelectNodes("x:G_SG34/x:S_MOA/x:C_C516", xns);
                if(xnl != null) {
                    foreach(XmlNode x in xnl) {
                        xSec = xdoc.CreateElement("ZneskiDavkovPostavke");
                        str = xmlReadInnerText(x, xns, "x:D_5025");
                        if(!string.IsNullOrEmpty(str)) xSec.AppendChild(createElement(xdoc, "VrstaZneskaDavkaPostavke", str));
                        str = xmlReadInnerText(x, xns, "x:D_5004");
                        if(!string.IsNullOrEmpty(str)) xSec.AppendChild(createElement(xdoc, "Znesek", str));
                        xMain.AppendChild(xSec);
                    }
                }

                xPost.AppendChild(xMain);
            }

            return xPost;
        }


        // -- pomozne funkcije --

        private static string xmlGetNacinPlacila(XmlDocument xsrc, XmlNamespaceManager xns) {
            // The default is "0" when no PAI free text exists. If PAI exists without a text value,
            // the result is empty instead.
            string res = "0";

            XmlNode xn = xsrc.SelectSingleNode("/x:Invoice/x:M_INVOIC/x:S_FTX[x:D_4451[text() = \"PAI\"]]", xns);
            if(xn == null) return res;

            res = xmlReadInnerText(xn, xns, "x:C_C108/x:D_4440");
            return res.Trim();
        }

        private static string xmlGetKodaNamena(XmlDocument xsrc, XmlNamespaceManager xns) {
            // The default is "OTHR" when no ALQ free text exists. A PAI-like empty text value
            // yields an empty string instead.
            string res = "OTHR";

            XmlNode xn = xsrc.SelectSingleNode("/x:Invoice/x:M_INVOIC/x:S_FTX[x:D_4451[text() = \"ALQ\"]]", xns);
            if(xn == null) return res;

            res = xmlReadInnerText(xn, xns, "x:C_C108/x:D_4440");
            return res.Trim();
        }

        /// <summary>
        /// Returns the SU contact name of the first SE party, or empty when the party, the contact
        /// or the name is missing.
        /// </summary>
        private static string xmlGetKontaktProdajalca(XmlDocument xsrc, XmlNamespaceManager xns) {
            string res = "";

            XmlNode xn = xsrc.SelectSingleNode("/x:Invoice/x:M_INVOIC/x:G_SG2[x:S_NAD[x:D_3035[text() = \"SE\"]]]", xns);
            if(xn == null) return res;
            XmlNode xk = xn.SelectSingleNode("x:G_SG5[x:S_CTA[x:D_3139[text() = \"SU\"]]]", xns);
            if(xk == null) return res;

            res = xmlReadInnerText(xk, xns, "x:S_CTA/x:C_C056/x:D_3412");
            return res.Trim();
        }

        /// <summary>
        /// Setting InnerText stores data as text, so markup characters in it are escaped on save
        /// rather than parsed.
        /// </summary>
        private static XmlElement createElement(XmlDocument xdoc, string name, string data) {
            XmlElement el = xdoc.CreateElement(name);
            el.InnerText = data;
            return el;
        }

        private static string strToFullDateTime(string date) {
            // DateTime.Parse uses the current culture, so the accepted input formats depend on the
            // machine settings. A date without a time comes out with 00:00:00.
            string dt = DateTime.Parse(date).ToString("yyyy-MM-ddTHH:mm:ss");
            return dt;
        }

        private static void strSplit(string data, int size, out string txt1, out string txt2, out string txt3, out string txt4) {
            // Callers always pass non-null text from the read helpers. The trimmed text is cut
            // into size-long pieces, and anything past the fourth is dropped. For example, 300
            // characters with size 70 fill all four pieces with 70 characters each and drop the
            // last 20.
            data = data.Trim();
            List<string> res = new List<string>();
            for(int i = 0; i < data.Length; i += size) res.Add(data.Substring(i, Math.Min(size, data.Length - i)));
            if(res.Count > 0) txt1 = res[0]; else txt1 = "";
            if(res.Count > 1) txt2 = res[1]; else txt2 = "";
            if(res.Count > 2) txt3 = res[2]; else txt3 = "";
            if(res.Count > 3) txt4 = res[3]; else txt4 = "";
        }

        private static string xmlReadInnerText(XmlNode xmlroot, XmlNamespaceManager xns, string xpath) {
            // A missing node gives an empty string instead of null. xmlroot itself must not be
            // null, since it is dereferenced.
            string txt = xmlroot.SelectSingleNode(xpath, xns)?.InnerText;
            if(null == txt) return "";
            else return txt.Trim();
        }

        /// <summary>
        /// Reads xpath, then the same path with _2, _3 and _4 appended to its last step, and joins
        /// them without separators. For example, "abc " and "def" give "abc def". It stops at the
        /// first missing part, so a gap hides every later continuation.
        /// </summary>
        private static string xmlReadInnerTextMulti(XmlNode xmlroot, XmlNamespaceManager xns, string xpath) {
            string txt = "";
            string res = "";

            txt = xmlroot.SelectSingleNode(xpath, xns)?.InnerText;
            if(null == txt) return res;
            res += txt;

            txt = xmlroot.SelectSingleNode(xpath + "_2", xns)?.InnerText;
            if(null == txt) return res;
            res += txt;

            txt = xmlroot.SelectSingleNode(xpath + "_3", xns)?.InnerText;
            if(null == txt) return res;
            res += txt;

            txt = xmlroot.SelectSingleNode(xpath + "_4", xns)?.InnerText;
            if(null == txt) return res;
            res += txt;

            // Only a result built from all four parts is trimmed here. Earlier returns keep their
            // whitespace, which strSplit removes later for the callers in this class.
            return res.Trim();
        }

        // -- konec pomozne funkcije --
    }
}
