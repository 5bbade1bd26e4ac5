namespace TALLENEX.Shared.StruCad {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class StruCadSystemStrings {
        
        /// <summary>
        ///   Looks up a localized string similar to Snap command index already in use.
        /// </summary>
        public static string SnapCommandIndexAlreadyInUseCaption {
            get {
                return ResourceManager.GetString("SnapCommandIndexAlreadyInUseCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Soft Clash.
        /// </summary>
        public static string SoftClashSymbol {
            get {
                return ResourceManager.GetString("SoftClashSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solid Background.
        /// </summary>
        public static string SolidBackgroundCaption {
            get {
                return ResourceManager.GetString("SolidBackgroundCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solid.
        /// </summary>
        public static string SolidCaption {
            get {
                return ResourceManager.GetString("SolidCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Solid Member.
        /// </summary>
        public static string SolidMemberCaption {
            get {
                return ResourceManager.GetString("SolidMemberCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some e-mails contained no recipients.
        /// </summary>
        public static string SomeEmailMissingContCaption {
            get {
                return ResourceManager.GetString("SomeEmailMissingContCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sorry, StruCAD cannot close due to memory in use..
        /// </summary>
        public static string SorryStruCADCantCloseUpdateCaption {
            get {
                return ResourceManager.GetString("SorryStruCADCantCloseUpdateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort.
        /// </summary>
        public static string SortCaption {
            get {
                return ResourceManager.GetString("SortCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Source weld has errors and cannot be exported.
        /// </summary>
        public static string SourceWeldHadErrorsBeforeBeingExportedCaption {
            get {
                return ResourceManager.GetString("SourceWeldHadErrorsBeforeBeingExportedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StruCAD S3DPX CIS2 Import/Exporter Add-in.
        /// </summary>
        public static string SP3DCIS2ImportExportAddIn {
            get {
                return ResourceManager.GetString("SP3DCIS2ImportExportAddIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spanish.
        /// </summary>
        public static string SpanishCaption {
            get {
                return ResourceManager.GetString("SpanishCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spanish.
        /// </summary>
        public static string SPANISHParamValueCaption {
            get {
                return ResourceManager.GetString("SPANISHParamValueCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specific File.
        /// </summary>
        public static string SpecificFileCaption {
            get {
                return ResourceManager.GetString("SpecificFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specular Colour.
        /// </summary>
        public static string SpecularColourCaption {
            get {
                return ResourceManager.GetString("SpecularColourCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specular highlights. Corresponds to the RenderMaterialParameter of the same name..
        /// </summary>
        public static string SpecularDescriptionCaption {
            get {
                return ResourceManager.GetString("SpecularDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spfarc To L Help.
        /// </summary>
        public static string SPFARCTOLHelpCaption {
            get {
                return ResourceManager.GetString("SPFARCTOLHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spfarc To L Parameters.
        /// </summary>
        public static string SPFARCTOLParamCaption {
            get {
                return ResourceManager.GetString("SPFARCTOLParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to spot.
        /// </summary>
        public static string SpotCaption {
            get {
                return ResourceManager.GetString("SpotCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spot Cutoff.
        /// </summary>
        public static string SpotCutoffCaption {
            get {
                return ResourceManager.GetString("SpotCutoffCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cutoff for Spot lights..
        /// </summary>
        public static string SpotCutoffDescriptionCaption {
            get {
                return ResourceManager.GetString("SpotCutoffDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ACL has been detected on the machine that might cause issues with cluster validation.
        /// </summary>
        public static string SqlPreReqAclPermissionsFacetCaption {
            get {
                return ResourceManager.GetString("SqlPreReqAclPermissionsFacetCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SQL Server 2005 Business Intelligence Development Studio must be uninstalled before installing SSDT-BI for visual studio2013.
        /// </summary>
        public static string SqlPreReqBids2005InstalledCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqBids2005InstalledCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cross-language installation of Database Engine, Replication, Analysis Services, Reporting Services, and Master Data Services are not be supported on Failover Cluster Instances..
        /// </summary>
        public static string SqlPreReqBlockCrossLanguageInstallCaption {
            get {
                return ResourceManager.GetString("SqlPreReqBlockCrossLanguageInstallCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cross-language upgrade of Database Engine, Analysis Services and Reporting Services is not supported in a 32-bit Failover Cluster Instance..
        /// </summary>
        public static string SqlPreReqBlockCrossLanguageUpgradeCaption {
            get {
                return ResourceManager.GetString("SqlPreReqBlockCrossLanguageUpgradeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installing SQL Server features using Setup.exe by itself on a 64-bit platform requires the redistributable package of Microsoft® SQL Server® 2008 Service Pack1 Feature Pack (released in August 2009)..
        /// </summary>
        public static string SqlPreReqBlockInstallSxsCaption {
            get {
                return ResourceManager.GetString("SqlPreReqBlockInstallSxsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mixed-architecture installation of Database Engine, Replication, Analysis Services, Reporting Services, and Master Data Services are not be supported on Failover Cluster Instances..
        /// </summary>
        public static string SqlPreReqBlockMixedArchitectureInstallCaption {
            get {
                return ResourceManager.GetString("SqlPreReqBlockMixedArchitectureInstallCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mixed-architecture upgrade of Database Engine, Analysis Services and Reporting Services is not supported in a 32-bit Failover Cluster Instance..
        /// </summary>
        public static string SqlPreReqBlockMixedArchitectureUpgradeCaption {
            get {
                return ResourceManager.GetString("SqlPreReqBlockMixedArchitectureUpgradeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot upgrade a 32-bit Failover Cluster  on a 64-bit OS. 32 bit Failover Cluster must migrate to a 64-bit Failover cluster..
        /// </summary>
        public static string SqlPreReqClusterBlockLibertyUpgradeCaption {
            get {
                return ResourceManager.GetString("SqlPreReqClusterBlockLibertyUpgradeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Engine in-place upgrade of a Failover Cluster or a NLB instance requires the Cluster disk to be in the Cluster group..
        /// </summary>
        public static string SqlPreReqClusterMultipleGroupsUpgradeRuleCaption {
            get {
                return ResourceManager.GetString("SqlPreReqClusterMultipleGroupsUpgradeRuleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Microsoft .NET Framework 3.5 is required to be installed on Windows 8 or above..
        /// </summary>
        public static string SqlPreReqDotNetRequiredCaption {
            get {
                return ResourceManager.GetString("SqlPreReqDotNetRequiredCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An edition of SQL Server 2012 cannot be upgraded directly to a SQL Server 2016 Express edition..
        /// </summary>
        public static string SqlPreReqEditionRequirementCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqEditionRequirementCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to We have succeeded in connecting to all System databases..
        /// </summary>
        public static string SqlPreReqEngineAllSystemDatabasesAccessibleCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqEngineAllSystemDatabasesAccessibleCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are System databases with either FILESTREAM or RCSI enabled..
        /// </summary>
        public static string SqlPreReqEngineFilestreamAndRcsiDatabasesCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqEngineFilestreamAndRcsiDatabasesCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resource DLL Updates in one or more system databases cannot be completed, one or more system databases are open. Restart system databases as single-user mode after setup is complete..
        /// </summary>
        public static string SqlPreReqEngineResourceDLLUpdateRestartCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqEngineResourceDLLUpdateRestartCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The SQL Server Database Engine service account is not domain joined..
        /// </summary>
        public static string SqlPreReqEngineServiceAccountOnDomainCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqEngineServiceAccountOnDomainCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup is unable to run the SQL Server Discovery and Health Check utility. The Database Engine, RS or SSAS services may be hung and the log messages of the DatabaseEngineHealthCheck.Start.log may contain related information..
        /// </summary>
        public static string SqlPreReqEngineSqlHealthCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqEngineSqlHealthCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SQL Server Database Engine service is currently disabled. To continue, enable the service..
        /// </summary>
        public static string SqlPreReqEngineSqlServerServiceDisabledIdCaption {
            get {
                return ResourceManager.GetString("SqlPreReqEngineSqlServerServiceDisabledIdCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The setup process needs to create a user with the SYS schema in the master database..
        /// </summary>
        public static string SqlPreReqEngineUserHasNotDefinedSchemaSysCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqEngineUserHasNotDefinedSchemaSysCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domain Controllers are not supported for SQL Server..
        /// </summary>
        public static string SqlPreReqFacetDomainControllerCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqFacetDomainControllerCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows PowerShell is required before you can enable the Reporting Services PowerShell provider, install SQL Server features, or use SQL PowerShell.
        ///To install Windows PowerShell 2.0, see your platform-specific Windows 7 documentation at http://go.microsoft.com/fwlink/?LinkId=144456.
        ///To install Windows Management Framework 3.0, see http://go.microsoft.com/fwlink/?LinkID=195384..
        /// </summary>
        public static string SqlPreReqFacetPowerShellCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqFacetPowerShellCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WOW64 is not supported on Itanium-based systems..
        /// </summary>
        public static string SqlPreReqFacetWOW64PlatformCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqFacetWOW64PlatformCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup determined that a previous setup session of SQL Server failed and cannot be continued. To upgrade, fix the previously logged issue (if possible), uninstall SQL Server and perform cleanup, and then upgrade..
        /// </summary>
        public static string SqlPreReqFailedUpgradeCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqFailedUpgradeCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup has detected a FAT file system volume on the local drive..
        /// </summary>
        public static string SqlPreReqFAT32FileSystemCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqFAT32FileSystemCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No feature failed validation for upgrade. Click Next to continue..
        /// </summary>
        public static string SqlPreReqFeatureUpgradeMatrixCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqFeatureUpgradeMatrixCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your computer is pending a reboot because of .Net Framework or Windows patches.  Please click OK to restart your computer, then re-run SQL Server Setup..
        /// </summary>
        public static string SqlPreReqFusionRebootCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqFusionRebootCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup detected that a previous instance upgrade failed..
        /// </summary>
        public static string SqlPreReqIncompleteUpgradeCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqIncompleteUpgradeCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instance ID is already used by another instance. Please provide another Instance ID, or remove the associated configuration files..
        /// </summary>
        public static string SqlPreReqInstanceClashRuleCaption {
            get {
                return ResourceManager.GetString("SqlPreReqInstanceClashRuleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reporting Services installation discovered that Windows Firewall is enabled..
        /// </summary>
        public static string SqlPreReqIsFirewallEnabledCaption {
            get {
                return ResourceManager.GetString("SqlPreReqIsFirewallEnabledCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must upgrade Database Engine instances to the latest service pack before you can upgrade to this release of SQL Server..
        /// </summary>
        public static string SqlPreReqKatmaiBuildUpgradeRuleCaption {
            get {
                return ResourceManager.GetString("SqlPreReqKatmaiBuildUpgradeRuleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must have Analysis Services updated to Service Pack 1 before you can set up a new clustered Analysis Services instance..
        /// </summary>
        public static string SqlPreReqLibertyAsInstallRuleCaption {
            get {
                return ResourceManager.GetString("SqlPreReqLibertyAsInstallRuleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analysis Services upgrade is blocked because of OLAP/Bin\MSMDSRV.INI file is missing or set to read-only. Fix the file and repair the instance before attempting upgrade..
        /// </summary>
        public static string SqlPreReqLibertyASUpgradeRuleCaption {
            get {
                return ResourceManager.GetString("SqlPreReqLibertyASUpgradeRuleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An attempt to change the configuration of the local SQL Server instance failed because the computer was not configured for remote installation..
        /// </summary>
        public static string SqlPreReqLocalOnlyAsFeatureStateCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqLocalOnlyAsFeatureStateCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An attempt to change the configuration of the local SQL Server instance failed because the computer was not configured for remote installation..
        /// </summary>
        public static string SqlPreReqLocalOnlySqlFeatureStateCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqLocalOnlySqlFeatureStateCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The media source is too long.  Copy the installation media to a directory where the path has less than 80 characters..
        /// </summary>
        public static string SqlPreReqMediaPathLengthCaption {
            get {
                return ResourceManager.GetString("SqlPreReqMediaPathLengthCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Microsoft .NET Framework 4.5 Full Profile is required to be installed. To continue:
        ///Click OK to close this message.
        ///Restart the setup process.
        ///Click Install on the SQL Server 2012 installation screen.
        ///The Microsoft .NET dialog box appears, Click Install to continue.  This will install .NET framework 4.5, which will complete in approximately 5 minutes.
        ///If you experience a problem running or installing Microsoft .NET Framework 3.5 on Windows Vista® or Windows Server® 2008, check for additional guidance in Troubleshooting Setup issues in the SQL Server Installatio [rest of string was truncated]&quot;;.
        /// </summary>
        public static string SqlPreReqMSInstaller45RequiredCaption {
            get {
                return ResourceManager.GetString("SqlPreReqMSInstaller45RequiredCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An edition of SQL Server 2012 cannot be upgraded to a SQL Server 2016 Feature Pack..
        /// </summary>
        public static string SqlPreReqOsVersionCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqOsVersionCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The setup process determined that the performance monitor counters are corrupted..
        /// </summary>
        public static string SqlPreReqPerfMonCounterNotCorruptedCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqPerfMonCounterNotCorruptedCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System restart required. A previous operation sets a flag that a restart is required. To continue, you must restart the system before running an installer.
        ///
        ///To restart your computer, click OK. Then, run Setup again.
        ///
        ///If you chose not to restart when prompted by a previously run application or patch, the system will remain in pending restart state. To avoid receiving this message, complete the restart and then run Setup again..
        /// </summary>
        public static string SqlPreReqRebootRequiredCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqRebootRequiredCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup cannot continue because the native setup action for installing Microsoft SQL Server 2000 Reporting Services requires SQL Server 2000 with Service Pack 2. Failure to install Microsoft SQL Server 2000 Reporting Services causes instance specific information setup to fail for later versions of Reporting Services. Setup cannot continue due to this error..
        /// </summary>
        public static string SqlPreReqRS2000SP2RequiredCaption {
            get {
                return ResourceManager.GetString("SqlPreReqRS2000SP2RequiredCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A Reporting Services catalog database for the specified instance was not found. To continue, use Reporting Services Configuration Manager to create or specify a report server database..
        /// </summary>
        public static string SqlPreReqRSDoesCatalogExistCaption {
            get {
                return ResourceManager.GetString("SqlPreReqRSDoesCatalogExistCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A Reporting Services catalog TempDB database for the specified instance was not found..
        /// </summary>
        public static string SqlPreReqRSDoesCatalogTempDBExistCaption {
            get {
                return ResourceManager.GetString("SqlPreReqRSDoesCatalogTempDBExistCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop all running instances of the Reporting Services service in the Services dialog box before continuing installation. Instance information of the existing instance may be out of date. This will cause the upgrade of Report Server to fail. Please stop the service manually before continuing..
        /// </summary>
        public static string SqlPreReqRsFeatureStateCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqRsFeatureStateCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom security extensions have been detected in Reporting Services configuration files..
        /// </summary>
        public static string SqlPreReqRSNoCustomAuthExtensionsCaption {
            get {
                return ResourceManager.GetString("SqlPreReqRSNoCustomAuthExtensionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom rendering extensions have been detected in Reporting Services configuration files. If you continue this installation, custom rendering extensions will be lost when upgrading the version of Reporting Services..
        /// </summary>
        public static string SqlPreReqRSNoCustomRenderingExtensionsCaption {
            get {
                return ResourceManager.GetString("SqlPreReqRSNoCustomRenderingExtensionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom security extensions have been detected in Reporting Services configuration files..
        /// </summary>
        public static string SqlPreReqRSNoCustomSecurityExtensionsCaption {
            get {
                return ResourceManager.GetString("SqlPreReqRSNoCustomSecurityExtensionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You are requesting a Reporting Services Report Manager configuration. Report Manager SSL setting requires a valid certificate. Review certificate requirements and retry the installation..
        /// </summary>
        public static string SqlPreReqRSReportManagerClientCertificateRequiredCaption {
            get {
                return ResourceManager.GetString("SqlPreReqRSReportManagerClientCertificateRequiredCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reporting Services Native Mode setting requires a valid server authentication certificate. Review certificate requirements in the knowledge base article http://support.microsoft.com/default.aspx?scid=kb;EN-US;832309. Setup cannot continue until these requirements are addressed..
        /// </summary>
        public static string SqlPreReqRSReportServerClientCertificateRequiredCaption {
            get {
                return ResourceManager.GetString("SqlPreReqRSReportServerClientCertificateRequiredCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An unsupported security configuration mode is preset in the Reporting Services configuration files. This reliability check only supports the configuration modes that are native to this version of Reporting Services and native Reporting Services 2000..
        /// </summary>
        public static string SqlPreReqRSReportServerUnsupportedSecurityModeCaption {
            get {
                return ResourceManager.GetString("SqlPreReqRSReportServerUnsupportedSecurityModeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot connect to the target instance of SQL Server..
        /// </summary>
        public static string SqlPreReqRSServiceRunningCaption {
            get {
                return ResourceManager.GetString("SqlPreReqRSServiceRunningCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup detected that the Reporting Services catalog database with schema version {0} cannot be upgraded directly to the schema version of this installation.{0}.
        /// </summary>
        public static string SqlPreReqRSValidDatabaseVersionCaption {
            get {
                return ResourceManager.GetString("SqlPreReqRSValidDatabaseVersionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing of invalid DSN. You need to configure Report Server again to verify the database connection information is correct.{0}Error returned from Reporting Services{0}Error Code: {1}{0}Error Message: {2}.
        /// </summary>
        public static string SqlPreReqRSValidDSNCaption {
            get {
                return ResourceManager.GetString("SqlPreReqRSValidDSNCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must have SQL Server 2000 installed with Analysis Services Service Pack 3A in order to install Analysis Services in this installation..
        /// </summary>
        public static string SqlPreReqShilohServiceAccountUpgradeRuleCaption {
            get {
                return ResourceManager.GetString("SqlPreReqShilohServiceAccountUpgradeRuleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must have SQL Server 2000 SP3a installed in order to install SQL Server components in this installation..
        /// </summary>
        public static string SqlPreReqShilohUpgradeRuleCaption {
            get {
                return ResourceManager.GetString("SqlPreReqShilohUpgradeRuleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delivery of Microsoft SQL Server Management Studio Express for SQL Server 2005 is no longer supported. Download the latest version here: http://go.microsoft.com/fwlink/?LinkID=215722..
        /// </summary>
        public static string SqlPreReqSql2005SsmsExpressFacetCaption {
            get {
                return ResourceManager.GetString("SqlPreReqSql2005SsmsExpressFacetCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unsupported Microsoft SQL Server operating system..
        /// </summary>
        public static string SqlPreReqSqlUnsupportedProductBlockerCaption {
            get {
                return ResourceManager.GetString("SqlPreReqSqlUnsupportedProductBlockerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not connect to the Internet.
        ///
        ///Please check your Internet connection and/or licensing requirements. If you are not connected to the Internet, visit http://go.microsoft.com/fwlink/?LinkID=316762 to get more information on connecting to the Internet for the specific SQL tools you are using..
        /// </summary>
        public static string SqlPreReqSSMSIsInternetConnectedCaption {
            get {
                return ResourceManager.GetString("SqlPreReqSSMSIsInternetConnectedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The SQL Server Setup program has detected a standalone installation of SQL Server 2016 that is not the first instance or has one or more instances of SQL Server 2016 that are part of a failover cluster or are prepared for failover. You must first perform the remaining setup process on existing SQL Server 2016 instances..
        /// </summary>
        public static string SqlPreReqStandaloneInstallHasClusteredOrPreparedInstanceCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqStandaloneInstallHasClusteredOrPreparedInstanceCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A previous program installation created pending file operations on the system. To continue, the system must be restarted before running Setup..
        /// </summary>
        public static string SqlPreReqSystemRebootRequiredCaption {
            get {
                return ResourceManager.GetString("SqlPreReqSystemRebootRequiredCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup can not continue, since the user does not have administrator privilege. Restart the setup process with administrator privilege..
        /// </summary>
        public static string SqlPreReqThreadHasAdminPrivilegeCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqThreadHasAdminPrivilegeCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Microsoft Visual Studio Shell (Integrated Mode) version 10.0 is not installed on this computer. For installation instructions, see http://go.microsoft.com/fwlink/?LinkId=781029..
        /// </summary>
        public static string SqlPreReqVSShellInstalledRuleCaption {
            get {
                return ResourceManager.GetString("SqlPreReqVSShellInstalledRuleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot connect to the Windows Management Instrumentation (WMI) service on the target machine.  To verify the WMI service is installed and running:
        ///1. On the target machine, navigate to Component Services via Control Panel-&gt;Administrative Tools-&gt;Component Services.  
        ///2. In Component Services, navigate to Component Services-&gt;Computers-&gt;My Computer.  
        ///3. Right-click or press ALT-Enter on My Computer and select Properties. 
        ///4. Select the COM Security tab and then select Edit Limits under Access Permissions. 
        ///5. In the Access Permission dialog, select ANONYMOUS LOGON from the Groups or user names list. 
        ///6. In the Permissions area, ensure the Remote Access permission is s [rest of string was truncated]&quot;;.
        /// </summary>
        public static string SqlPreReqWmiServiceStateCheckCaption {
            get {
                return ResourceManager.GetString("SqlPreReqWmiServiceStateCheckCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Computers in the existing failover cluster named {0} contain both x86-based and x64-based computers. You can only upgrade a failover cluster with all x86-based computers or all x64-based computers..
        /// </summary>
        public static string SqlPreReqYukonUpgradeSidRuleCaption {
            get {
                return ResourceManager.GetString("SqlPreReqYukonUpgradeSidRuleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square.
        /// </summary>
        public static string SquareCaption {
            get {
                return ResourceManager.GetString("SquareCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square Groove.
        /// </summary>
        public static string SquareGrooveCaption {
            get {
                return ResourceManager.GetString("SquareGrooveCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square hole.
        /// </summary>
        public static string SquareHoleandSlotOriginCaption {
            get {
                return ResourceManager.GetString("SquareHoleandSlotOriginCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square Hole.
        /// </summary>
        public static string SquareHoleCaption {
            get {
                return ResourceManager.GetString("SquareHoleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square notch.
        /// </summary>
        public static string SquareNotchCaption {
            get {
                return ResourceManager.GetString("SquareNotchCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square Slot.
        /// </summary>
        public static string SquareSlotCaption {
            get {
                return ResourceManager.GetString("SquareSlotCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Square slot + hole.
        /// </summary>
        public static string SquareSlotHoleCaption {
            get {
                return ResourceManager.GetString("SquareSlotHoleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stamp.
        /// </summary>
        public static string StampCaption {
            get {
                return ResourceManager.GetString("StampCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stamp Help.
        /// </summary>
        public static string STAMPHelpCaption {
            get {
                return ResourceManager.GetString("STAMPHelpCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stamp Parameters.
        /// </summary>
        public static string STAMPParamCaption {
            get {
                return ResourceManager.GetString("STAMPParamCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stamps.
        /// </summary>
        public static string StampsCaption {
            get {
                return ResourceManager.GetString("StampsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard.
        /// </summary>
        public static string StandardCaption {
            get {
                return ResourceManager.GetString("StandardCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard mode.
        /// </summary>
        public static string StandardDescriptionCaption {
            get {
                return ResourceManager.GetString("StandardDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plugin Fittings.reqLib.
        /// </summary>
        public static string StandardLibraryFittingsCaption {
            get {
                return ResourceManager.GetString("StandardLibraryFittingsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Starting the CAD Environment.
        /// </summary>
        public static string StartingCadEnvironmentCaption {
            get {
                return ResourceManager.GetString("StartingCadEnvironmentCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Used by Plane weld.
        /// </summary>
        public static string StartPosCaption {
            get {
                return ResourceManager.GetString("StartPosCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Starts With.
        /// </summary>
        public static string StartsWithCaption {
            get {
                return ResourceManager.GetString("StartsWithCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Time.
        /// </summary>
        public static string StartTimeCaption {
            get {
                return ResourceManager.GetString("StartTimeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Startup.
        /// </summary>
        public static string StartupHeaderCaption {
            get {
                return ResourceManager.GetString("StartupHeaderCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The statement has been terminated. A foreign key violation occurred..
        /// </summary>
        public static string StatementFailedReferentialCheckError {
            get {
                return ResourceManager.GetString("StatementFailedReferentialCheckError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Static textures.
        /// </summary>
        public static string StaticTexturesCaption {
            get {
                return ResourceManager.GetString("StaticTexturesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string StatusAssignUserCaption {
            get {
                return ResourceManager.GetString("StatusAssignUserCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string StatusCaption {
            get {
                return ResourceManager.GetString("StatusCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checking in base model.
        /// </summary>
        public static string StatusCheckinBaseModelCaption {
            get {
                return ResourceManager.GetString("StatusCheckinBaseModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check on wait..
        /// </summary>
        public static string StatusCheckinWaitCaption {
            get {
                return ResourceManager.GetString("StatusCheckinWaitCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checkout on behalf.
        /// </summary>
        public static string StatusCheckoutOnBehalfCaption {
            get {
                return ResourceManager.GetString("StatusCheckoutOnBehalfCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checkout on wait..
        /// </summary>
        public static string StatusCheckoutWaitCaption {
            get {
                return ResourceManager.GetString("StatusCheckoutWaitCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copying Global Sections.
        /// </summary>
        public static string StatusCopyGlobalSectionsCaption {
            get {
                return ResourceManager.GetString("StatusCopyGlobalSectionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copying model......
        /// </summary>
        public static string StatusCopyModelCaption {
            get {
                return ResourceManager.GetString("StatusCopyModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create new model.
        /// </summary>
        public static string StatusCreateNewModelCaption {
            get {
                return ResourceManager.GetString("StatusCreateNewModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a new user.
        /// </summary>
        public static string StatusCreateNewUserCaption {
            get {
                return ResourceManager.GetString("StatusCreateNewUserCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Model.
        /// </summary>
        public static string StatusDeleteModelCaption {
            get {
                return ResourceManager.GetString("StatusDeleteModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Users.
        /// </summary>
        public static string StatusDeleteUserCaption {
            get {
                return ResourceManager.GetString("StatusDeleteUserCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email zip successful sent..
        /// </summary>
        public static string StatusEmailZipSuccessfulCaption {
            get {
                return ResourceManager.GetString("StatusEmailZipSuccessfulCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fixing model.
        /// </summary>
        public static string StatusFixModelCaption {
            get {
                return ResourceManager.GetString("StatusFixModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder delete successful.
        /// </summary>
        public static string StatusFolderDeleteSuccessfulCaption {
            get {
                return ResourceManager.GetString("StatusFolderDeleteSuccessfulCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get latest wait..
        /// </summary>
        public static string StatusGetLatestWaitCaption {
            get {
                return ResourceManager.GetString("StatusGetLatestWaitCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Launch compile differences.
        /// </summary>
        public static string StatusLaunchCompileDifferencesCaption {
            get {
                return ResourceManager.GetString("StatusLaunchCompileDifferencesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CreateGraphics started.
        /// </summary>
        public static string StatusLaunchCreateGraphicsCaption {
            get {
                return ResourceManager.GetString("StatusLaunchCreateGraphicsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Launch initialise local settings.
        /// </summary>
        public static string StatusLaunchInitLocalSettingsCaption {
            get {
                return ResourceManager.GetString("StatusLaunchInitLocalSettingsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Launch init member filter.
        /// </summary>
        public static string StatusLaunchInitMemberFilterCaption {
            get {
                return ResourceManager.GetString("StatusLaunchInitMemberFilterCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Launch loading model files.
        /// </summary>
        public static string StatusLaunchLoadingModelFilesCaption {
            get {
                return ResourceManager.GetString("StatusLaunchLoadingModelFilesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Launch Populate Item Browser.
        /// </summary>
        public static string StatusLaunchPopulateItemBrowserCaption {
            get {
                return ResourceManager.GetString("StatusLaunchPopulateItemBrowserCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Launch reading checkout.
        /// </summary>
        public static string StatusLaunchReadingCheckoutCaption {
            get {
                return ResourceManager.GetString("StatusLaunchReadingCheckoutCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Launch reading local model.
        /// </summary>
        public static string StatusLaunchReadingLocalModelCaption {
            get {
                return ResourceManager.GetString("StatusLaunchReadingLocalModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Launch reading server model.
        /// </summary>
        public static string StatusLaunchReadingServerModelCaption {
            get {
                return ResourceManager.GetString("StatusLaunchReadingServerModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to clean.
        /// </summary>
        public static string StatusModeButtonCaption {
            get {
                return ResourceManager.GetString("StatusModeButtonCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All files are fully up to date, no server files are un-recorded and no checked out files have been modified..
        /// </summary>
        public static string StatusModeDescriptionCaption {
            get {
                return ResourceManager.GetString("StatusModeDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete model successful.
        /// </summary>
        public static string StatusModelDeleteSuccessfulCaption {
            get {
                return ResourceManager.GetString("StatusModelDeleteSuccessfulCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model recovery successful.
        /// </summary>
        public static string StatusModelRecoverySuccessfulCaption {
            get {
                return ResourceManager.GetString("StatusModelRecoverySuccessfulCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model set to writable successful.
        /// </summary>
        public static string StatusModelWritableSuccessfulCaption {
            get {
                return ResourceManager.GetString("StatusModelWritableSuccessfulCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modify user details.
        /// </summary>
        public static string StatusModifyUserCaption {
            get {
                return ResourceManager.GetString("StatusModifyUserCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Model.
        /// </summary>
        public static string StatusMoveModelCaption {
            get {
                return ResourceManager.GetString("StatusMoveModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search for network strucad servers.
        /// </summary>
        public static string StatusNetworkServerSearchCaption {
            get {
                return ResourceManager.GetString("StatusNetworkServerSearchCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Percent Complete....
        /// </summary>
        public static string StatusPercentCaption {
            get {
                return ResourceManager.GetString("StatusPercentCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Purge versions.
        /// </summary>
        public static string StatusPurgeVersionsCaption {
            get {
                return ResourceManager.GetString("StatusPurgeVersionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Read server settings.
        /// </summary>
        public static string StatusReadServerSettingsCaption {
            get {
                return ResourceManager.GetString("StatusReadServerSettingsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ready.
        /// </summary>
        public static string StatusReadyCaption {
            get {
                return ResourceManager.GetString("StatusReadyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recover Model.
        /// </summary>
        public static string StatusRecoverModelCaption {
            get {
                return ResourceManager.GetString("StatusRecoverModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refreshing server.
        /// </summary>
        public static string StatusRefreshServerCaption {
            get {
                return ResourceManager.GetString("StatusRefreshServerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting Users.
        /// </summary>
        public static string StatusRemoveUserCaption {
            get {
                return ResourceManager.GetString("StatusRemoveUserCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename Model.
        /// </summary>
        public static string StatusRenameModelCaption {
            get {
                return ResourceManager.GetString("StatusRenameModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restore Model.
        /// </summary>
        public static string StatusRestoreModelCaption {
            get {
                return ResourceManager.GetString("StatusRestoreModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rollback to an earlier version.
        /// </summary>
        public static string StatusRollingBackCaption {
            get {
                return ResourceManager.GetString("StatusRollingBackCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search for users.
        /// </summary>
        public static string StatusSearchingForUsersCaption {
            get {
                return ResourceManager.GetString("StatusSearchingForUsersCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fix successful, please check the server log for further details.
        ///
        ///.
        /// </summary>
        public static string StatusSuccessfulFixCaption {
            get {
                return ResourceManager.GetString("StatusSuccessfulFixCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model copy successful.
        /// </summary>
        public static string StatusSuccessfulModelCopyCaption {
            get {
                return ResourceManager.GetString("StatusSuccessfulModelCopyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model created successful.
        /// </summary>
        public static string StatusSuccessfulModelCreatedCaption {
            get {
                return ResourceManager.GetString("StatusSuccessfulModelCreatedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model move successful.
        /// </summary>
        public static string StatusSuccessfulModelMoveCaption {
            get {
                return ResourceManager.GetString("StatusSuccessfulModelMoveCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model rename successful.
        /// </summary>
        public static string StatusSuccessfulModelRenameCaption {
            get {
                return ResourceManager.GetString("StatusSuccessfulModelRenameCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undo checkouts for User.
        /// </summary>
        public static string StatusUndoCheckoutsForUserCaption {
            get {
                return ResourceManager.GetString("StatusUndoCheckoutsForUserCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undo Checkout wait..
        /// </summary>
        public static string StatusUndoCheckoutWaitCaption {
            get {
                return ResourceManager.GetString("StatusUndoCheckoutWaitCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update model user.
        /// </summary>
        public static string StatusUpdateModelUserCaption {
            get {
                return ResourceManager.GetString("StatusUpdateModelUserCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating server log.
        /// </summary>
        public static string StatusUpdateServerLogCaption {
            get {
                return ResourceManager.GetString("StatusUpdateServerLogCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating server settings.
        /// </summary>
        public static string StatusUpdateServerSettingsCaption {
            get {
                return ResourceManager.GetString("StatusUpdateServerSettingsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set model writable.
        /// </summary>
        public static string StatusWritableModelCaption {
            get {
                return ResourceManager.GetString("StatusWritableModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zip final work.
        /// </summary>
        public static string StatusZipFinalCaption {
            get {
                return ResourceManager.GetString("StatusZipFinalCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zip model.
        /// </summary>
        public static string StatusZipModelCaption {
            get {
                return ResourceManager.GetString("StatusZipModelCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zip successful.
        /// </summary>
        public static string StatusZipSuccessfulCaption {
            get {
                return ResourceManager.GetString("StatusZipSuccessfulCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quality.
        /// </summary>
        public static string SteelQualityCaption {
            get {
                return ResourceManager.GetString("SteelQualityCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This conversion carries inherent risks that may lead to a complete lockdown of the computer. If crashing occurs contact us for technical assistance. You will be prompted to activate the converted model in strucad. Once activated the converted model will load in strucad. &lt;br&gt;&lt;br&gt;Continue with download?.
        /// </summary>
        public static string SteelVisConvertDisclaimerCaption {
            get {
                return ResourceManager.GetString("SteelVisConvertDisclaimerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error:  SteelVis installation not found!.
        /// </summary>
        public static string SteelVisNotFoundCaption {
            get {
                return ResourceManager.GetString("SteelVisNotFoundCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cutting 3D model!.
        /// </summary>
        public static string SteelVisProgressCaption {
            get {
                return ResourceManager.GetString("SteelVisProgressCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steep flanked Bevel.
        /// </summary>
        public static string SteepFlankedBevelGrooveCaption {
            get {
                return ResourceManager.GetString("SteepFlankedBevelGrooveCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Steep flanked V.
        /// </summary>
        public static string SteepFlankedVGrooveCaption {
            get {
                return ResourceManager.GetString("SteepFlankedVGrooveCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step File.
        /// </summary>
        public static string StepFileCaption {
            get {
                return ResourceManager.GetString("StepFileCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stitch weld.
        /// </summary>
        public static string StitchCaption {
            get {
                return ResourceManager.GetString("StitchCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stitch Count.
        /// </summary>
        public static string StitchCountCaption {
            get {
                return ResourceManager.GetString("StitchCountCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N intermittent weld segments..
        /// </summary>
        public static string StitchDescriptionCaption {
            get {
                return ResourceManager.GetString("StitchDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stitch Length.
        /// </summary>
        public static string StitchLengthCaption {
            get {
                return ResourceManager.GetString("StitchLengthCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Length of each intermittent weld segment..
        /// </summary>
        public static string StitchLengthDescriptionCaption {
            get {
                return ResourceManager.GetString("StitchLengthDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stitch Offset.
        /// </summary>
        public static string StitchOffsetCaption {
            get {
                return ResourceManager.GetString("StitchOffsetCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weld both sides..
        /// </summary>
        public static string StitchOffsetDescriptionCaption {
            get {
                return ResourceManager.GetString("StitchOffsetDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stitch Pitch.
        /// </summary>
        public static string StitchPitchCaption {
            get {
                return ResourceManager.GetString("StitchPitchCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance from start of an intermittent weld (segment) to the start of the next intermittent weld (segment).
        /// </summary>
        public static string StitchPitchDescriptionCaption {
            get {
                return ResourceManager.GetString("StitchPitchDescriptionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stitch Spacing (deprecated).
        /// </summary>
        public static string StitchSpacingCaption {
            get {
                return ResourceManager.GetString("StitchSpacingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stock Shape.
        /// </summary>
        public static string StockShapeCaption {
            get {
                return ResourceManager.GetString("StockShapeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stock Size.
        /// </summary>
        public static string StockSizeCaption {
            get {
                return ResourceManager.GetString("StockSizeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to String.
        /// </summary>
        public static string StringCaption {
            get {
                return ResourceManager.GetString("StringCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StruCAD 2D.
        /// </summary>
        public static string StruCad2DApplicationCaption {
            get {
                return ResourceManager.GetString("StruCad2DApplicationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StruCAD 3D.
        /// </summary>
        public static string StruCad3DApplicationCaption {
            get {
                return ResourceManager.GetString("StruCad3DApplicationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plugin backup files.
        /// </summary>
        public static string StrucadBackupFilesCaption {
            get {
                return ResourceManager.GetString("StrucadBackupFilesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StruCAD.
        /// </summary>
        public static string StruCadCaption {
            get {
                return ResourceManager.GetString("StruCadCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plugin clashes.
        /// </summary>
        public static string StruCadClashesCaption {
            get {
                return ResourceManager.GetString("StruCadClashesCaption", resourceCulture);
            }
        }
    }
}
