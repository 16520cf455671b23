/*
 * Runs the launcher window. Building it loads the language file and picks the language that
 * matches the current culture. It then fills the title, heading, description and install link from
 * that language's strings for the products found in conf, and stores the setup arguments for the
 * chosen product. Clicking the install link starts setup.exe with those arguments and closes the
 * window, and the other link opens the documentation page. Any failure while loading texts shows a
 * message and disposes the form, which Main checks before running it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;
using System.Xml.XPath;

namespace WinInstallStart
{
    public partial class installStartUpScreen : Form
    {

        /// <summary>
        /// This field is static, so it is shared by all instances, and each construction overwrites
        /// it. loadTextXML works on its parameter of the same name instead.
        /// </summary>
        private static XmlNode currentLanguageNode = null;

        XMLUtility xmlutility;

        string languageXMLFileLocation = @".\conf\language.xml";
        
        /// <summary>
        /// An empty string means no product has been applied yet. The ENTERPRISE_AGENT branch
        /// relies on this, and the install link is shown only when the string is non-empty.
        /// </summary>
        string installButton_1_RunCommand = "";
      
        public installStartUpScreen()
        {
            InitializeComponent();

            try
            {
                InitializeStartUpPage();
            }
            catch (Exception e)
            {
                MessageBox.Show("Failed to get control text" + e);
                // Disposing inside the constructor leaves IsDisposed true, so Main skips
                // Application.Run.
                this.Dispose();
            }
           
        }

        protected void InitializeStartUpPage()
        {
            // The order matters: the file must load before the locale lookup, and the language
            // node must exist before any strings are read. A culture not listed in
            // getCurrentLocale maps to English. A language name absent from the file gives null,
            // which loadTextXML rejects.
            xmlutility = new XMLUtility(languageXMLFileLocation);
            currentLanguageNode = xmlutility.getLanguageRootNode(xmlutility.getCurrentLocale());
            loadTextXML(currentLanguageNode);
        }

        /// <summary>
        /// Throws on a null node, so a missing language ends in the constructor's failure path and
        /// the designer placeholder texts are never shown.
        /// </summary>
        protected void loadTextXML(XmlNode currentLanguageNode)
        {
            try
            {
                if (currentLanguageNode == null) {
                    throw new Exception("XmlNode Cannot be null");
                }
                // Every string is looked up among the children of the language element's first
                // child. Each entry carries an index attribute as its key and a value attribute
                // with the displayed text.
                XmlNode t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild,
                    "index", "DocumentationBtn");
                viewDocumentation.Text = t.Attributes.GetNamedItem("value").Value;
                // The documentation link text is set once before the loop, whatever products are
                // present.
                List<PRODUCT_TYPE> plist = Utility.getProductTypes();
                // Products are applied in list order, and each branch overwrites the texts and the
                // command, so the last product processed decides what is shown. ENTERPRISE_AGENT
                // applies only if no earlier product set a command. For example, both
                // [ENTERPRISE_AGENT, SINGLE_SERVER] and [SINGLE_SERVER, ENTERPRISE_AGENT] end with
                // the standard texts.
                foreach (PRODUCT_TYPE p in plist)
                {
                    switch (p)
                    {
                        case PRODUCT_TYPE.ADVANCED_SERVER:
                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "InstallScreen_AE_Details");
                            detailText.Text = t.Attributes.GetNamedItem("value").Value;
                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "InstallScreenTitle_AE");
                            this.Text = t.Attributes.GetNamedItem("value").Value;
                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "Advanced_server");
                            installProduct_1.Text = t.Attributes.GetNamedItem("value").Value;
                            installButton_1_RunCommand = @"-setupxml conf\advanced.xml";
                            break;
                        // This branch also shrinks the heading font by 4 from its current size.
                        // The shrink is cumulative, so two console files lower it by 8.
                        case PRODUCT_TYPE.COLSOLE_SERVER:
                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "InstallScreen_DCC_Details");
                            detailText.Text = t.Attributes.GetNamedItem("value").Value;
                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "InstallScreenTitle_DCC");
                            this.Text = t.Attributes.GetNamedItem("value").Value;
                            //make text size even smaller, the text is gigantic
                            headingText.Font = new System.Drawing.Font(headingText.Font.FontFamily, headingText.Font.Size - 4);
                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "Console_server");
                            installProduct_1.Text = t.Attributes.GetNamedItem("value").Value;
                            installButton_1_RunCommand = @"-setupxml conf\datacenter-console.xml";
                            break;
                        case PRODUCT_TYPE.ENTERPRISE_AGENT:
                            if (installButton_1_RunCommand.Length == 0)
                            {
                                t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "InstallScreen_EE_Details");
                                detailText.Text = t.Attributes.GetNamedItem("value").Value;
                                t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "InstallScreenTitle_EE");
                                this.Text = t.Attributes.GetNamedItem("value").Value;
                                t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "Enterprise_agent");
                                installProduct_1.Text = t.Attributes.GetNamedItem("value").Value;
                                installButton_1_RunCommand = @"-setupxml conf\enterprise-agent.xml";
                            }
                            break;
                        case PRODUCT_TYPE.ENTERPRISE_SERVER:
                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild,"index","InstallScreen_EE_Details");
                            detailText.Text = t.Attributes.GetNamedItem("value").Value;
                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "InstallScreenTitle_EE");
                            this.Text = t.Attributes.GetNamedItem("value").Value;
                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "Enterprise_server");
                            installProduct_1.Text = t.Attributes.GetNamedItem("value").Value;
                            installButton_1_RunCommand = @"-setupxml .\conf\enterprise-server.xml";
                           
                            break;
                        case PRODUCT_TYPE.HYPERV_EXPLORER:
                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "InstallScreen_HyperV_Details");
                            detailText.Text = t.Attributes.GetNamedItem("value").Value;
                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "InstallScreenTitle_HyperV");
                            this.Text = t.Attributes.GetNamedItem("value").Value;
                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "Hyperv_explorer");
                            installProduct_1.Text = t.Attributes.GetNamedItem("value").Value;
                            installButton_1_RunCommand = @"-setupxml conf\hyperv-explorer.xml";
                            break;
                        case PRODUCT_TYPE.SINGLE_SERVER:
                            //SE_DETAILS
                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "InstallScreen_SE_Details");
                            detailText.Text = t.Attributes.GetNamedItem("value").Value;
                            //InstallScreenTitle_SE
                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "InstallScreenTitle_SE");
                            this.Text = t.Attributes.GetNamedItem("value").Value;
                            //Single_server
                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "Single_server");
                            installProduct_1.Text = t.Attributes.GetNamedItem("value").Value;
                            installButton_1_RunCommand = @"-setupxml conf\standard.xml";                           
                            
                            break;
                        // Reached for UNKNOWN, that is, when no recognised product file exists. It
                        // uses the enterprise server texts and command.
                        default:

                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "InstallScreen_EE_Details");
                            detailText.Text = t.Attributes.GetNamedItem("value").Value;
                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "InstallScreenTitle_EE");
                            this.Text = t.Attributes.GetNamedItem("value").Value;
                            t = xmlutility.getSiblingNodeOnAttribute(currentLanguageNode.FirstChild.FirstChild, "index", "Enterprise_server");
                            installProduct_1.Text = t.Attributes.GetNamedItem("value").Value;
                            installButton_1_RunCommand = @"-setupxml .\conf\enterprise-server.xml";

                            break;
                    }
                }
                
                // The heading repeats whichever window title the last applied branch set.
                headingText.Text = this.Text;

                // The list always has at least one entry, and the first branch that runs always
                // sets a command, so this check passes whenever loading reaches it.
                if (installButton_1_RunCommand != null && installButton_1_RunCommand.Length > 0) {
                    this.installProduct_1.Visible = true;
                }
            }
            catch (Exception e) {
                // Rethrowing hands the failure to the constructor's catch, so the user sees a
                // second message and the form is disposed.
                MessageBox.Show("Failed to load text" + e);
                throw e;
            }

        }
        private void viewDocumentation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the address to the shell, which opens it with the default handler.
            Process.Start("http://wiki.example/display/ServerBackup/Documentation");
        }

        private void installProduct_1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessStartInfo t = new ProcessStartInfo();
            // The path is relative to the working directory, like the conf folder. The arguments
            // point setup at the product's conf XML, for example "-setupxml conf\standard.xml" for
            // SINGLE_SERVER.
            t.FileName = @".\setup.exe";
            t.Arguments = installButton_1_RunCommand;
            Process.Start(t);
            // Setup is started without waiting for it. Disposing the main form then ends
            // Application.Run and with it the launcher.
            this.Dispose();
        }
    }
}
