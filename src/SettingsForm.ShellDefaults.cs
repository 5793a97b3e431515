/*
 * Writes one set of project defaults into the data module shell XML files under
 * GlobalVars.pathToDMshells. A single private method loads each shell, overwrites its status,
 * language, issue, issue date and BREX reference fields in place, and saves it back under the same
 * name. Two layouts are handled. The 23 files hold most values as element text under idstatus and
 * brexref. The 41, 42, IPD41 and IPD42 files hold them as attributes under identAndStatusSection
 * and brexDmRef. The descript, proced and IPD groups run in that order, and every file of a group
 * is saved before the next group is loaded.
 */
using System;
using System.CodeDom;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;

namespace S1000Dconverter
{
    public partial class SettingsForm : Form
    {
         /// <summary>
         /// Every value is a string except brexRef. That object's modelic, SDC, system, subSystem,
         /// subSubSystem, unit, disassembly code and variant, info code and variant, and item
         /// location fields are copied into each shell's BREX reference. Nothing is validated: an
         /// empty string is written as is, but a null argument or null field makes the XElement or
         /// XAttribute Value setter throw ArgumentNullException. There is no rollback, so if a
         /// load, lookup or save fails partway, shells saved before that point keep the new values
         /// and the rest keep the old ones.
         /// </summary>
         private void WriteDefaultsToShellDMs(string orig, string rpc, string lang, string security, string country, string issue, string inwork, DataModule brexRef)
        {
            // Day and month are padded to two digits by the "00" format, so day 7 becomes "07" and
            // month 11 stays "11". They are stored as strings because they end up as attribute
            // text.
            string d = DateTime.Now.Day.ToString("00");
            string m = DateTime.Now.Month.ToString("00");
            // The year is not padded, and ToString gives four digits for any year from 1000 to
            // 9999. All three parts come from DateTime.Now, the local clock of the machine, not
            // from a parameter.
            string y = DateTime.Now.Year.ToString();

            // Each path is GlobalVars.pathToDMshells plus a backslash and the file name.
            // XDocument.Load throws if the file is missing or not well-formed XML. All three
            // descript shells are loaded before any is changed, so a failure here stops the method
            // before anything is written.
            XDocument fDoc23 = XDocument.Load(GlobalVars.pathToDMshells + @"\descript23.xml");
            XDocument sDoc41 = XDocument.Load(GlobalVars.pathToDMshells + @"\descript41.xml");
            XDocument tDoc42 = XDocument.Load(GlobalVars.pathToDMshells + @"\descript42.xml");

            //FIRST BE PREPARED
            fDoc23.XPathSelectElement("dmodule/idstatus/status/orig").Value = orig;
            // In the 23 layout the originator and responsible partner codes are the text of the
            // orig and rpc elements, and assigning Value replaces any child content they held. The
            // XPath paths are unprefixed and start at the document, so they match only if dmodule
            // is the root element and nothing carries a namespace. A miss returns null, and the
            // member access after it throws NullReferenceException.
            fDoc23.XPathSelectElement("dmodule/idstatus/status/rpc").Value = rpc;
            // Security class, language and issue date are attributes. Attribute returns null when
            // the shell lacks one, so every attribute named here must already exist in the
            // template, because the code never adds one.
            fDoc23.XPathSelectElement("dmodule/idstatus/status/security").Attribute("class").Value = security;
            fDoc23.XPathSelectElement("dmodule/idstatus/dmaddres/language").Attribute("language").Value = lang;
            // The issdate element is looked up once per attribute. Each lookup finds the same
            // element, so day, month and year end up together on it.
            fDoc23.XPathSelectElement("dmodule/idstatus/dmaddres/issdate").Attribute("day").Value = d;
            fDoc23.XPathSelectElement("dmodule/idstatus/dmaddres/issdate").Attribute("month").Value = m;
            fDoc23.XPathSelectElement("dmodule/idstatus/dmaddres/issdate").Attribute("year").Value = y;
            // Country is set on the first language element in document order, not through the
            // XPath used above. It lands on the same element as the language code only when no
            // other language element comes before dmaddres/language.
            fDoc23.Descendants("language").FirstOrDefault().Attribute("country").Value = country;
            // The name issno is both the element and its attribute. The first issno element gets
            // the issue number in its issno attribute and the in-work value in its inwork
            // attribute.
            fDoc23.Descendants("issno").FirstOrDefault().Attribute("issno").Value = issue;
            fDoc23.Descendants("issno").FirstOrDefault().Attribute("inwork").Value = inwork;
            // Here the BREX reference is element text. Descendants gathers the named child at any
            // depth under every brexref element, and FirstOrDefault takes the earliest one. With
            // several brexref elements only the first match changes, and a shell with none throws.
            fDoc23.Descendants("brexref").Descendants("modelic").FirstOrDefault().Value = brexRef.modelic;
            fDoc23.Descendants("brexref").Descendants("sdc").FirstOrDefault().Value = brexRef.SDC;
            // The brexRef fields map by position, not by name: system fills chapnum, subSystem
            // fills section, subSubSystem fills subsect and unit fills subject.
            fDoc23.Descendants("brexref").Descendants("chapnum").FirstOrDefault().Value = brexRef.system;
            fDoc23.Descendants("brexref").Descendants("section").FirstOrDefault().Value = brexRef.subSystem;
            fDoc23.Descendants("brexref").Descendants("subsect").FirstOrDefault().Value = brexRef.subSubSystem;
            fDoc23.Descendants("brexref").Descendants("subject").FirstOrDefault().Value = brexRef.unit;
            // discode and discodev take the disassembly code and its variant, incode and incodev
            // the info code and its variant, and itemloc the item location code.
            fDoc23.Descendants("brexref").Descendants("discode").FirstOrDefault().Value = brexRef.disassemblyCode;
            fDoc23.Descendants("brexref").Descendants("discodev").FirstOrDefault().Value = brexRef.disassemblyCodeVariant;
            fDoc23.Descendants("brexref").Descendants("incode").FirstOrDefault().Value = brexRef.infoCode;
            fDoc23.Descendants("brexref").Descendants("incodev").FirstOrDefault().Value = brexRef.infoCodeVariant;
            fDoc23.Descendants("brexref").Descendants("itemloc").FirstOrDefault().Value = brexRef.itemLocationCode;
            // Save writes to the same path the shell was loaded from, replacing the template in
            // place. From this point the descript23 changes persist even if a later step throws.
            fDoc23.Save(GlobalVars.pathToDMshells + @"\descript23.xml");


            // The 41 layout holds the same data as attributes. originator and
            // responsiblePartnerCompany each take their code in enterpriseCode, security goes to
            // securityClassification, and the language code goes to languageIsoCode on the
            // language element under dmIdent.
            sDoc41.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/originator").Attribute("enterpriseCode").Value = orig;
            sDoc41.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/responsiblePartnerCompany").Attribute("enterpriseCode").Value = rpc;
            sDoc41.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/security").Attribute("securityClassification").Value = security;
            sDoc41.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmIdent/language").Attribute("languageIsoCode").Value = lang;
            // issueDate sits under dmAddressItems rather than dmIdent. It gets the same padded day
            // and month and unpadded year computed at the top, so all eight shells share one date.
            sDoc41.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("day").Value = d;
            sDoc41.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("month").Value = m;
            sDoc41.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("year").Value = y;
            // As in the 23 layout, these three use first-match lookups rather than full paths.
            // Country goes to countryIsoCode on the first language element, and issue number and
            // in-work go to issueNumber and inWork on the first issueInfo element.
            sDoc41.Descendants("language").FirstOrDefault().Attribute("countryIsoCode").Value = country;
            sDoc41.Descendants("issueInfo").FirstOrDefault().Attribute("issueNumber").Value = issue;
            sDoc41.Descendants("issueInfo").FirstOrDefault().Attribute("inWork").Value = inwork;
            // Each BREX code goes into an attribute of the first dmCode under the first brexDmRef,
            // and dmCode may sit at any depth there. The chain is evaluated again from the
            // document for every attribute, so all eleven writes hit the same dmCode element.
            sDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("modelIdentCode").Value = brexRef.modelic;
            sDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("systemDiffCode").Value = brexRef.SDC;
            sDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("systemCode").Value = brexRef.system;
            sDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("subSystemCode").Value = brexRef.subSystem;
            sDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("subSubSystemCode").Value = brexRef.subSubSystem;
            // unit fills assyCode, the attribute that matches the subject element it fills in the
            // 23 layout.
            sDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("assyCode").Value = brexRef.unit;
            sDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("disassyCode").Value = brexRef.disassemblyCode;
            sDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("disassyCodeVariant").Value = brexRef.disassemblyCodeVariant;
            sDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("infoCode").Value = brexRef.infoCode;
            sDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("infoCodeVariant").Value = brexRef.infoCodeVariant;
            sDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("itemLocationCode").Value = brexRef.itemLocationCode;
            // descript41 is saved before tDoc42 is touched, so its update stays on disk if
            // anything in the 42 block fails.
            sDoc41.Save(GlobalVars.pathToDMshells + @"\descript41.xml");


            // descript42 repeats the 41 steps with the same paths and attribute names, so the two
            // shells must share that structure. Changing a path or attribute name in one 41/42
            // block means changing it in each of the six such blocks in this method.
            tDoc42.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/originator").Attribute("enterpriseCode").Value = orig;
            tDoc42.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/responsiblePartnerCompany").Attribute("enterpriseCode").Value = rpc;
            tDoc42.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/security").Attribute("securityClassification").Value = security;
            tDoc42.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmIdent/language").Attribute("languageIsoCode").Value = lang;
            tDoc42.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("day").Value = d;
            tDoc42.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("month").Value = m;
            tDoc42.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("year").Value = y;
            // The same first-match rule applies: country, issue number and in-work go to the first
            // language and first issueInfo elements of descript42.
            tDoc42.Descendants("language").FirstOrDefault().Attribute("countryIsoCode").Value = country;
            tDoc42.Descendants("issueInfo").FirstOrDefault().Attribute("issueNumber").Value = issue;
            tDoc42.Descendants("issueInfo").FirstOrDefault().Attribute("inWork").Value = inwork;
            // These are the BREX attributes on the first dmCode under the first brexDmRef, with
            // unit again going to assyCode.
            tDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("modelIdentCode").Value = brexRef.modelic;
            tDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("systemDiffCode").Value = brexRef.SDC;
            tDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("systemCode").Value = brexRef.system;
            tDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("subSystemCode").Value = brexRef.subSystem;
            tDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("subSubSystemCode").Value = brexRef.subSubSystem;
            tDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("assyCode").Value = brexRef.unit;
            tDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("disassyCode").Value = brexRef.disassemblyCode;
            tDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("disassyCodeVariant").Value = brexRef.disassemblyCodeVariant;
            tDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("infoCode").Value = brexRef.infoCode;
            tDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("infoCodeVariant").Value = brexRef.infoCodeVariant;
            tDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("itemLocationCode").Value = brexRef.itemLocationCode;
            // After this save all three descript shells are updated, and that stays true even if
            // the proced group below fails.
            tDoc42.Save(GlobalVars.pathToDMshells + @"\descript42.xml");



            //Prod
            XDocument PfDoc23 = XDocument.Load(GlobalVars.pathToDMshells + @"\proced23.XML");
            // The procedural shells are handled the same way, and their loads run only after every
            // descript shell has been saved. proced23 is opened and saved with the upper-case .XML
            // extension, and the same spelling is used in both calls.
            XDocument PsDoc41 = XDocument.Load(GlobalVars.pathToDMshells + @"\proced41.xml");
            XDocument PtDoc42 = XDocument.Load(GlobalVars.pathToDMshells + @"\proced42.xml");

            //FIRST BE PREPARED
            PfDoc23.XPathSelectElement("dmodule/idstatus/status/orig").Value = orig;
            // These are the same 23-layout writes as in the descript block: orig and rpc as
            // element text, security, language and issue date as attributes that must already
            // exist.
            PfDoc23.XPathSelectElement("dmodule/idstatus/status/rpc").Value = rpc;
            PfDoc23.XPathSelectElement("dmodule/idstatus/status/security").Attribute("class").Value = security;
            PfDoc23.XPathSelectElement("dmodule/idstatus/dmaddres/language").Attribute("language").Value = lang;
            PfDoc23.XPathSelectElement("dmodule/idstatus/dmaddres/issdate").Attribute("day").Value = d;
            PfDoc23.XPathSelectElement("dmodule/idstatus/dmaddres/issdate").Attribute("month").Value = m;
            PfDoc23.XPathSelectElement("dmodule/idstatus/dmaddres/issdate").Attribute("year").Value = y;
            // Country again goes to the first language element in proced23, and issue number and
            // in-work to the first issno element.
            PfDoc23.Descendants("language").FirstOrDefault().Attribute("country").Value = country;
            PfDoc23.Descendants("issno").FirstOrDefault().Attribute("issno").Value = issue;
            PfDoc23.Descendants("issno").FirstOrDefault().Attribute("inwork").Value = inwork;
            // The BREX reference children are filled as in descript23, with system in chapnum
            // through unit in subject, then the disassembly, info and item location codes.
            PfDoc23.Descendants("brexref").Descendants("modelic").FirstOrDefault().Value = brexRef.modelic;
            PfDoc23.Descendants("brexref").Descendants("sdc").FirstOrDefault().Value = brexRef.SDC;
            PfDoc23.Descendants("brexref").Descendants("chapnum").FirstOrDefault().Value = brexRef.system;
            PfDoc23.Descendants("brexref").Descendants("section").FirstOrDefault().Value = brexRef.subSystem;
            PfDoc23.Descendants("brexref").Descendants("subsect").FirstOrDefault().Value = brexRef.subSubSystem;
            PfDoc23.Descendants("brexref").Descendants("subject").FirstOrDefault().Value = brexRef.unit;
            PfDoc23.Descendants("brexref").Descendants("discode").FirstOrDefault().Value = brexRef.disassemblyCode;
            PfDoc23.Descendants("brexref").Descendants("discodev").FirstOrDefault().Value = brexRef.disassemblyCodeVariant;
            PfDoc23.Descendants("brexref").Descendants("incode").FirstOrDefault().Value = brexRef.infoCode;
            PfDoc23.Descendants("brexref").Descendants("incodev").FirstOrDefault().Value = brexRef.infoCodeVariant;
            PfDoc23.Descendants("brexref").Descendants("itemloc").FirstOrDefault().Value = brexRef.itemLocationCode;
            // proced23 is written back in place, and the next two proced shells are modified only
            // after this save has returned.
            PfDoc23.Save(GlobalVars.pathToDMshells + @"\proced23.XML");


            // proced41 uses the attribute layout: enterpriseCode on originator and
            // responsiblePartnerCompany, then securityClassification and languageIsoCode.
            PsDoc41.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/originator").Attribute("enterpriseCode").Value = orig;
            PsDoc41.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/responsiblePartnerCompany").Attribute("enterpriseCode").Value = rpc;
            PsDoc41.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/security").Attribute("securityClassification").Value = security;
            PsDoc41.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmIdent/language").Attribute("languageIsoCode").Value = lang;
            PsDoc41.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("day").Value = d;
            PsDoc41.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("month").Value = m;
            PsDoc41.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("year").Value = y;
            // These first-match lookups assume the first language and issueInfo elements of
            // proced41 are the ones under identAndStatusSection.
            PsDoc41.Descendants("language").FirstOrDefault().Attribute("countryIsoCode").Value = country;
            PsDoc41.Descendants("issueInfo").FirstOrDefault().Attribute("issueNumber").Value = issue;
            PsDoc41.Descendants("issueInfo").FirstOrDefault().Attribute("inWork").Value = inwork;
            // The BREX codes are written to the first dmCode under the first brexDmRef, and each
            // attribute named must already be present in the shell.
            PsDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("modelIdentCode").Value = brexRef.modelic;
            PsDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("systemDiffCode").Value = brexRef.SDC;
            PsDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("systemCode").Value = brexRef.system;
            PsDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("subSystemCode").Value = brexRef.subSystem;
            PsDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("subSubSystemCode").Value = brexRef.subSubSystem;
            PsDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("assyCode").Value = brexRef.unit;
            PsDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("disassyCode").Value = brexRef.disassemblyCode;
            PsDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("disassyCodeVariant").Value = brexRef.disassemblyCodeVariant;
            PsDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("infoCode").Value = brexRef.infoCode;
            PsDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("infoCodeVariant").Value = brexRef.infoCodeVariant;
            PsDoc41.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("itemLocationCode").Value = brexRef.itemLocationCode;
            // After this save proced41 is updated, even if proced42 fails next.
            PsDoc41.Save(GlobalVars.pathToDMshells + @"\proced41.xml");


            // proced42 repeats the proced41 block with the same paths and attributes.
            PtDoc42.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/originator").Attribute("enterpriseCode").Value = orig;
            PtDoc42.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/responsiblePartnerCompany").Attribute("enterpriseCode").Value = rpc;
            PtDoc42.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/security").Attribute("securityClassification").Value = security;
            PtDoc42.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmIdent/language").Attribute("languageIsoCode").Value = lang;
            PtDoc42.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("day").Value = d;
            PtDoc42.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("month").Value = m;
            PtDoc42.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("year").Value = y;
            // Country, issue number and in-work again use first-match lookups in proced42.
            PtDoc42.Descendants("language").FirstOrDefault().Attribute("countryIsoCode").Value = country;
            PtDoc42.Descendants("issueInfo").FirstOrDefault().Attribute("issueNumber").Value = issue;
            PtDoc42.Descendants("issueInfo").FirstOrDefault().Attribute("inWork").Value = inwork;
            // The same eleven BREX attributes follow, in the same order, with the same brexRef
            // field mapping.
            PtDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("modelIdentCode").Value = brexRef.modelic;
            PtDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("systemDiffCode").Value = brexRef.SDC;
            PtDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("systemCode").Value = brexRef.system;
            PtDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("subSystemCode").Value = brexRef.subSystem;
            PtDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("subSubSystemCode").Value = brexRef.subSubSystem;
            PtDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("assyCode").Value = brexRef.unit;
            PtDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("disassyCode").Value = brexRef.disassemblyCode;
            PtDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("disassyCodeVariant").Value = brexRef.disassemblyCodeVariant;
            PtDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("infoCode").Value = brexRef.infoCode;
            PtDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("infoCodeVariant").Value = brexRef.infoCodeVariant;
            PtDoc42.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("itemLocationCode").Value = brexRef.itemLocationCode;
            // All three proced shells are saved at this point.
            PtDoc42.Save(GlobalVars.pathToDMshells + @"\proced42.xml");

            //IPD
            XDocument PsDoc41IPD = XDocument.Load(GlobalVars.pathToDMshells + @"\IPD41.xml");
            // IPD shells exist only in the 41 and 42 layouts, so this group has two files and no
            // 23 counterpart. Both are loaded before either is written, so a missing IPD file
            // stops the method with the descript and proced shells already updated.
            XDocument PtDoc42IPD = XDocument.Load(GlobalVars.pathToDMshells + @"\IPD42.xml");

            // IPD41 takes the same status, security and language attributes as the other 41-layout
            // shells.
            PsDoc41IPD.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/originator").Attribute("enterpriseCode").Value = orig;
            PsDoc41IPD.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/responsiblePartnerCompany").Attribute("enterpriseCode").Value = rpc;
            PsDoc41IPD.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/security").Attribute("securityClassification").Value = security;
            PsDoc41IPD.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmIdent/language").Attribute("languageIsoCode").Value = lang;
            // The issue date attributes get the same d, m and y strings computed at the start of
            // the method.
            PsDoc41IPD.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("day").Value = d;
            PsDoc41IPD.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("month").Value = m;
            PsDoc41IPD.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("year").Value = y;
            // Country, issue number and in-work use first-match lookups, as in the other
            // attribute-layout shells.
            PsDoc41IPD.Descendants("language").FirstOrDefault().Attribute("countryIsoCode").Value = country;
            PsDoc41IPD.Descendants("issueInfo").FirstOrDefault().Attribute("issueNumber").Value = issue;
            PsDoc41IPD.Descendants("issueInfo").FirstOrDefault().Attribute("inWork").Value = inwork;
            // The BREX codes go to the first dmCode under the first brexDmRef of IPD41, using the
            // same brexRef field mapping.
            PsDoc41IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("modelIdentCode").Value = brexRef.modelic;
            PsDoc41IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("systemDiffCode").Value = brexRef.SDC;
            PsDoc41IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("systemCode").Value = brexRef.system;
            PsDoc41IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("subSystemCode").Value = brexRef.subSystem;
            PsDoc41IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("subSubSystemCode").Value = brexRef.subSubSystem;
            PsDoc41IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("assyCode").Value = brexRef.unit;
            PsDoc41IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("disassyCode").Value = brexRef.disassemblyCode;
            PsDoc41IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("disassyCodeVariant").Value = brexRef.disassemblyCodeVariant;
            PsDoc41IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("infoCode").Value = brexRef.infoCode;
            PsDoc41IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("infoCodeVariant").Value = brexRef.infoCodeVariant;
            PsDoc41IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("itemLocationCode").Value = brexRef.itemLocationCode;
            // IPD41 is saved before IPD42 is changed.
            PsDoc41IPD.Save(GlobalVars.pathToDMshells + @"\IPD41.xml");


            // IPD42 is the final shell and repeats the IPD41 writes.
            PtDoc42IPD.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/originator").Attribute("enterpriseCode").Value = orig;
            PtDoc42IPD.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/responsiblePartnerCompany").Attribute("enterpriseCode").Value = rpc;
            PtDoc42IPD.XPathSelectElement("dmodule/identAndStatusSection/dmStatus/security").Attribute("securityClassification").Value = security;
            PtDoc42IPD.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmIdent/language").Attribute("languageIsoCode").Value = lang;
            PtDoc42IPD.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("day").Value = d;
            PtDoc42IPD.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("month").Value = m;
            PtDoc42IPD.XPathSelectElement("dmodule/identAndStatusSection/dmAddress/dmAddressItems/issueDate").Attribute("year").Value = y;
            // Country, issue number and in-work again target the first matching elements of IPD42.
            PtDoc42IPD.Descendants("language").FirstOrDefault().Attribute("countryIsoCode").Value = country;
            PtDoc42IPD.Descendants("issueInfo").FirstOrDefault().Attribute("issueNumber").Value = issue;
            PtDoc42IPD.Descendants("issueInfo").FirstOrDefault().Attribute("inWork").Value = inwork;
            // These are the same eleven BREX attributes, from modelIdentCode through
            // itemLocationCode.
            PtDoc42IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("modelIdentCode").Value = brexRef.modelic;
            PtDoc42IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("systemDiffCode").Value = brexRef.SDC;
            PtDoc42IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("systemCode").Value = brexRef.system;
            PtDoc42IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("subSystemCode").Value = brexRef.subSystem;
            PtDoc42IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("subSubSystemCode").Value = brexRef.subSubSystem;
            PtDoc42IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("assyCode").Value = brexRef.unit;
            PtDoc42IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("disassyCode").Value = brexRef.disassemblyCode;
            PtDoc42IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("disassyCodeVariant").Value = brexRef.disassemblyCodeVariant;
            PtDoc42IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("infoCode").Value = brexRef.infoCode;
            PtDoc42IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("infoCodeVariant").Value = brexRef.infoCodeVariant;
            PtDoc42IPD.Descendants("brexDmRef").FirstOrDefault().Descendants("dmCode").FirstOrDefault().Attribute("itemLocationCode").Value = brexRef.itemLocationCode;
            // This is the last save. Once it returns, all eight shells (three descript, three
            // proced and two IPD) hold the values passed in and the current date.
            PtDoc42IPD.Save(GlobalVars.pathToDMshells + @"\IPD42.xml");

        }


    }
}
