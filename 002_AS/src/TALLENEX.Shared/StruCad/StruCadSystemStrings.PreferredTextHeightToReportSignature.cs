namespace TALLENEX.Shared.StruCad
{
    using System;

    public partial class StruCadSystemStrings
    {
        /// <summary>
        ///   Looks up a localized string similar to Preferred text height.
        /// </summary>
        public static string PreferredTextHeightCaption {
            // Every property in this class reads its text anew on each access, passing
            // resourceCulture, so nothing is cached here and a change to resourceCulture shows on
            // the next read. Only the quoted key takes part in the lookup. It must match the
            // resource entry name exactly, so renaming the property is harmless, but renaming the
            // key also needs the entry renamed.
            get {
                return ResourceManager.GetString("PreferredTextHeightCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Preparing contact ....
        /// </summary>
        public static string PreparingContactCaption {
            get {
                return ResourceManager.GetString("PreparingContactCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Preparing document files  ...
        /// </summary>
        public static string PreparingDocumentFilesCaption {
            get {
                return ResourceManager.GetString("PreparingDocumentFilesCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Preparing Drawing ({0}/{1}) ...
        /// </summary>
        public static string PreparingDrawingCaption {
            get {
                // The text carries two placeholders, so callers must format it with two arguments.
                // For example, 3 and 10 give "Preparing Drawing (3/10) ...". If only one argument
                // is supplied, string.Format throws a FormatException.
                return ResourceManager.GetString("PreparingDrawingCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Preparing drawings for transmittal.
        /// </summary>
        public static string PreparingDrawingsForTransmittalCaption {
            get {
                return ResourceManager.GetString("PreparingDrawingsForTransmittalCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Preparing recipients ...
        /// </summary>
        public static string PreparingRecipientsCaption {
            get {
                return ResourceManager.GetString("PreparingRecipientsCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Prepare the RFI.
        /// </summary>
        public static string PrepCreateRFICaption {
            get {
                return ResourceManager.GetString("PrepCreateRFICaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Prepare the transmittal.
        /// </summary>
        public static string PrepCreateTransCaption {
            get {
                return ResourceManager.GetString("PrepCreateTransCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Prepare document files.
        /// </summary>
        public static string PrepDocFilesCaption {
            get {
                return ResourceManager.GetString("PrepDocFilesCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Preparation and Drawings
        ///Please read the associated guidance notes for this option..
        /// </summary>
        public static string PrepDrawRfiWizCaption {
            get {
                return ResourceManager.GetString("PrepDrawRfiWizCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Prepare file for plotting.
        /// </summary>
        public static string PrepFileForPlotCaption {
            get {
                return ResourceManager.GetString("PrepFileForPlotCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Aluminium.
        /// </summary>
        public static string PresetMaterialAluminiumCaption {
            get {
                return ResourceManager.GetString("PresetMaterialAluminiumCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Concrete floor.
        /// </summary>
        public static string PresetMaterialConcreteFloorCaption {
            get {
                return ResourceManager.GetString("PresetMaterialConcreteFloorCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Concrete wall.
        /// </summary>
        public static string PresetMaterialConcreteWallCaption {
            get {
                return ResourceManager.GetString("PresetMaterialConcreteWallCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dark steel, rough.
        /// </summary>
        public static string PresetMaterialDarkSteelRoughCaption {
            get {
                return ResourceManager.GetString("PresetMaterialDarkSteelRoughCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dirty steel.
        /// </summary>
        public static string PresetMaterialDirtySteelCaption {
            get {
                return ResourceManager.GetString("PresetMaterialDirtySteelCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Floor board.
        /// </summary>
        public static string PresetMaterialFloorBoardCaption {
            get {
                return ResourceManager.GetString("PresetMaterialFloorBoardCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Light steel, rough.
        /// </summary>
        public static string PresetMaterialLightSteelRoughCaption {
            get {
                return ResourceManager.GetString("PresetMaterialLightSteelRoughCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Limestone.
        /// </summary>
        public static string PresetMaterialLimestoneCaption {
            get {
                return ResourceManager.GetString("PresetMaterialLimestoneCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Old wood.
        /// </summary>
        public static string PresetMaterialOldWoodCaption {
            get {
                return ResourceManager.GetString("PresetMaterialOldWoodCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pine.
        /// </summary>
        public static string PresetMaterialPineCaption {
            get {
                return ResourceManager.GetString("PresetMaterialPineCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rough concrete.
        /// </summary>
        public static string PresetMaterialRoughConcreteCaption {
            get {
                return ResourceManager.GetString("PresetMaterialRoughConcreteCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rough steel plate.
        /// </summary>
        public static string PresetMaterialRoughSteelPlateCaption {
            get {
                return ResourceManager.GetString("PresetMaterialRoughSteelPlateCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rough wood.
        /// </summary>
        public static string PresetMaterialRoughWoodCaption {
            get {
                return ResourceManager.GetString("PresetMaterialRoughWoodCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sandstone.
        /// </summary>
        public static string PresetMaterialSandstoneCaption {
            get {
                return ResourceManager.GetString("PresetMaterialSandstoneCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scratched steel.
        /// </summary>
        public static string PresetMaterialScratchedSteelCaption {
            get {
                return ResourceManager.GetString("PresetMaterialScratchedSteelCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Smooth concrete.
        /// </summary>
        public static string PresetMaterialSmoothConcreteCaption {
            get {
                return ResourceManager.GetString("PresetMaterialSmoothConcreteCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Smooth steel plate.
        /// </summary>
        public static string PresetMaterialSmoothSteelPlateCaption {
            get {
                return ResourceManager.GetString("PresetMaterialSmoothSteelPlateCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stained wood.
        /// </summary>
        public static string PresetMaterialStainedWoodCaption {
            get {
                return ResourceManager.GetString("PresetMaterialStainedWoodCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Steel plate.
        /// </summary>
        public static string PresetMaterialSteelPlateCaption {
            get {
                return ResourceManager.GetString("PresetMaterialSteelPlateCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Steel plate dark.
        /// </summary>
        public static string PresetMaterialSteelPlateDarkCaption {
            get {
                return ResourceManager.GetString("PresetMaterialSteelPlateDarkCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Steel plate light.
        /// </summary>
        public static string PresetMaterialSteelPlateLightCaption {
            get {
                return ResourceManager.GetString("PresetMaterialSteelPlateLightCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tin.
        /// </summary>
        public static string PresetMaterialTinCaption {
            get {
                return ResourceManager.GetString("PresetMaterialTinCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Veneered board.
        /// </summary>
        public static string PresetMaterialVeneeredBoardCaption {
            get {
                return ResourceManager.GetString("PresetMaterialVeneeredBoardCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Worn steel.
        /// </summary>
        public static string PresetMaterialWornSteelCaption {
            get {
                return ResourceManager.GetString("PresetMaterialWornSteelCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to [APT] initial.
        /// </summary>
        public static string PreviewFirstCaption {
            get {
                return ResourceManager.GetString("PreviewFirstCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The Preview screen description..
        /// </summary>
        public static string PreviewModeDescriptionCaption {
            get {
                return ResourceManager.GetString("PreviewModeDescriptionCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Preview required?.
        /// </summary>
        public static string PreviewRequiredCaption {
            get {
                return ResourceManager.GetString("PreviewRequiredCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Switching model may impact on other options in the model e.g Custom Usage Setting - Preview Required Options. Proceed to switch.
        ///?.
        /// </summary>
        public static string PreviewSwitchWarningCaption {
            get {
                return ResourceManager.GetString("PreviewSwitchWarningCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Primary cut, face.
        /// </summary>
        public static string PrimaryCutFaceCaption {
            get {
                return ResourceManager.GetString("PrimaryCutFaceCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Primary cut, face side.
        /// </summary>
        public static string PrimaryCutFaceSideCaption {
            get {
                return ResourceManager.GetString("PrimaryCutFaceSideCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Primary cut, face span.
        /// </summary>
        public static string PrimaryCutFaceSpanCaption {
            get {
                return ResourceManager.GetString("PrimaryCutFaceSpanCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Print.
        /// </summary>
        public static string PrintCaption {
            get {
                return ResourceManager.GetString("PrintCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Print the document files.
        /// </summary>
        public static string PrintDocFileCaption {
            get {
                return ResourceManager.GetString("PrintDocFileCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Print this page only.
        /// </summary>
        public static string PrintThisPageCaption {
            get {
                return ResourceManager.GetString("PrintThisPageCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Print the transmittal document files.
        /// </summary>
        public static string PrintTransDocFileCaption {
            get {
                return ResourceManager.GetString("PrintTransDocFileCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Proceed Optimiser Operation.
        /// </summary>
        public static string ProceedOptimiserOperationCaption {
            get {
                return ResourceManager.GetString("ProceedOptimiserOperationCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do you wish to proceed and backup all of the databases?.
        /// </summary>
        public static string ProceedWithBackupAllDatabasesCaption {
            get {
                return ResourceManager.GetString("ProceedWithBackupAllDatabasesCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Proceed with rollback?.
        /// </summary>
        public static string ProceedWithRollbackCaption {
            get {
                return ResourceManager.GetString("ProceedWithRollbackCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Process.
        /// </summary>
        public static string ProcessCaption {
            get {
                return ResourceManager.GetString("ProcessCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Processing attributes.
        /// </summary>
        public static string ProcessingAttributesCaption {
            get {
                return ResourceManager.GetString("ProcessingAttributesCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ProductionStatus.
        /// </summary>
        public static string ProductionStatusCaption {
            get {
                return ResourceManager.GetString("ProductionStatusCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Profile.
        /// </summary>
        public static string ProfileCaption {
            get {
                return ResourceManager.GetString("ProfileCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Profile Name.
        /// </summary>
        public static string ProfileNameCaption {
            get {
                return ResourceManager.GetString("ProfileNameCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Profiles with Holes.
        /// </summary>
        public static string ProfilesWithHolesGroupBoxCaption {
            get {
                return ResourceManager.GetString("ProfilesWithHolesGroupBoxCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Profiles without Holes.
        /// </summary>
        public static string ProfilesWithoutHolesCaption {
            get {
                return ResourceManager.GetString("ProfilesWithoutHolesCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Profile Type selection.
        /// </summary>
        public static string ProfileTypeSelectionCaption {
            get {
                return ResourceManager.GetString("ProfileTypeSelectionCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Yes.
        ///.
        /// </summary>
        public static string PromptForCheckIn {
            get {
                // This key and PromptForGetLatest hold the same text but are separate entries. One
                // can be reworded or translated without touching the other, so callers should keep
                // reading the key that matches their prompt.
                return ResourceManager.GetString("PromptForCheckIn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Yes.
        ///.
        /// </summary>
        public static string PromptForGetLatest {
            get {
                // This shares its text with PromptForCheckIn but stays a separate entry, so a
                // change to one prompt does not reach the other.
                return ResourceManager.GetString("PromptForGetLatest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Property.
        /// </summary>
        public static string PropertyCaption {
            get {
                return ResourceManager.GetString("PropertyCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Domain.
        /// </summary>
        public static string ProxyDomainCaption {
            get {
                return ResourceManager.GetString("ProxyDomainCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to password.
        /// </summary>
        public static string ProxyPasswordCaption {
            get {
                return ResourceManager.GetString("ProxyPasswordCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Proxy Server.
        /// </summary>
        public static string ProxyServerCaption {
            get {
                return ResourceManager.GetString("ProxyServerCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Username.
        /// </summary>
        public static string ProxyUsernameCaption {
            get {
                return ResourceManager.GetString("ProxyUsernameCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to (PU).
        /// </summary>
        public static string PUCaption {
            get {
                return ResourceManager.GetString("PUCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Purge versions successful.
        /// </summary>
        public static string PurgeVersionsSuccessfulCaption {
            get {
                return ResourceManager.GetString("PurgeVersionsSuccessfulCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The purge versions operation will recursively delete all old versions and just leave the current version.
        ///.
        /// </summary>
        public static string PurgeVersionWarningCaption {
            get {
                return ResourceManager.GetString("PurgeVersionWarningCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to A new version of this drawing will be uploaded to the DRL service when this option is checked. You must &apos;Post to DRL&apos; in the Revision Cloud Manager to finalize the upload and ensure the drawings are archived. This command will only submit Revision Clouds with a Revision Code other than RC1. RC1 is (a default value) and will not upload.  Notes regarding Revision...
        /// </summary>
        public static string PutIssueUploadMessage {
            get {
                return ResourceManager.GetString("PutIssueUploadMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ib.
        /// </summary>
        public static string PutlibPrefixCaption {
            get {
                return ResourceManager.GetString("PutlibPrefixCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Quadratic Attenuation.
        /// </summary>
        public static string QuadraticAttenuationCaption {
            get {
                return ResourceManager.GetString("QuadraticAttenuationCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Quadratic attenuation - for drawings exported for use on 3ds Max for Visualisation services, this controls the brightness falloff for spotlight or pointlight components as the light moves over the pressed version of a 3d model. A higher value causes the light to fall off more rapidly with distance..
        /// </summary>
        public static string QuadraticAttenuationDescriptionCaption {
            get {
                return ResourceManager.GetString("QuadraticAttenuationDescriptionCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Quantity Allocated.
        /// </summary>
        public static string QuantityAllocatedCaption {
            get {
                return ResourceManager.GetString("QuantityAllocatedCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Quantity Assembled.
        /// </summary>
        public static string QuantityAssembledCaption {
            get {
                return ResourceManager.GetString("QuantityAssembledCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Quantity.
        /// </summary>
        public static string QuantityCaption {
            get {
                return ResourceManager.GetString("QuantityCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Quantity Cut.
        /// </summary>
        public static string QuantityCutCaption {
            get {
                return ResourceManager.GetString("QuantityCutCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Quantity of Pieces.
        /// </summary>
        public static string QuantityOfPiecesCaption {
            get {
                return ResourceManager.GetString("QuantityOfPiecesCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Quantity Ordered.
        /// </summary>
        public static string QuantityOrderedCaption {
            get {
                return ResourceManager.GetString("QuantityOrderedCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Quantity Outstanding.
        /// </summary>
        public static string QuantityOutstandingCaption {
            get {
                return ResourceManager.GetString("QuantityOutstandingCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rx-x.
        /// </summary>
        public static string RadiiOfGyrationXXCaption {
            get {
                return ResourceManager.GetString("RadiiOfGyrationXXCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ry-y.
        /// </summary>
        public static string RadiiOfGyrationYYCaption {
            get {
                return ResourceManager.GetString("RadiiOfGyrationYYCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Radius.
        /// </summary>
        public static string RadiusCaption {
            get {
                return ResourceManager.GetString("RadiusCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rat Hole.
        /// </summary>
        public static string RatHoleCaption {
            get {
                return ResourceManager.GetString("RatHoleCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This command will add a Rat Hole for a Beam/Column.
        ///.
        /// </summary>
        public static string RatHoleDescriptionCaption {
            get {
                return ResourceManager.GetString("RatHoleDescriptionCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localised string similar to Reading .bsw file....
        /// </summary>
        public static string ReadingBswFileCaption {
            get {
                return ResourceManager.GetString("ReadingBswFileCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reading IModel file (steelmodel).
        /// </summary>
        public static string ReadingIModelFileCaption {
            get {
                return ResourceManager.GetString("ReadingIModelFileCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Read Only.
        /// </summary>
        public static string ReadOnlyCaption {
            get {
                return ResourceManager.GetString("ReadOnlyCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Read Only File Configuration.
        /// </summary>
        public static string ReadOnlyFileConfigCaption {
            get {
                return ResourceManager.GetString("ReadOnlyFileConfigCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ready..
        /// </summary>
        public static string ReadyCaption {
            get {
                return ResourceManager.GetString("ReadyCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Real.
        /// </summary>
        public static string RealCaption {
            get {
                return ResourceManager.GetString("RealCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rear Side.
        /// </summary>
        public static string RearSideCaption {
            get {
                return ResourceManager.GetString("RearSideCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rear Side - for drawings exported for use on 3ds Max for Visualisation services, this should be true when an object is positioned in front of another face that is to remain visible or when the face will always be out of view of the spotlight. If checked this face will be registered in 3ds Max as a secondary face i.e.its shadowmap will have lower priority in the renderer..
        /// </summary>
        public static string RearSideDescriptionCaption {
            get {
                return ResourceManager.GetString("RearSideDescriptionCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Received.
        /// </summary>
        public static string ReceivedCaption {
            get {
                return ResourceManager.GetString("ReceivedCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Received Quantity.
        /// </summary>
        public static string ReceivedQuantityCaption {
            get {
                return ResourceManager.GetString("ReceivedQuantityCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Recent Commands.
        /// </summary>
        public static string RecentCommandsCaption {
            get {
                return ResourceManager.GetString("RecentCommandsCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Model Unavailable.
        /// </summary>
        public static string RecentMenuDisconnectedCaption {
            get {
                return ResourceManager.GetString("RecentMenuDisconnectedCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SDNA Model Unavailable.
        /// </summary>
        public static string RecentMenuModelUnavailableCaption {
            get {
                return ResourceManager.GetString("RecentMenuModelUnavailableCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The item you are attempting to report on no longer exists in the model and therefore reports can not be run..
        /// </summary>
        public static string RecentMenuModelUnavailableMessage {
            get {
                return ResourceManager.GetString("RecentMenuModelUnavailableMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Recipient.
        /// </summary>
        public static string RecipientCaption {
            get {
                return ResourceManager.GetString("RecipientCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Note that you must select from the drop down recipients linked to the Members/Organisation on the file or recipients that have been entered on the database for this option to work for Submitting RFIs. You can change these before clicking on the Process button..
        /// </summary>
        public static string RecipientExplainRfiCaption {
            get {
                return ResourceManager.GetString("RecipientExplainRfiCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Note that you must select from the drop down recipients linked to the Members/Organisation on the file or recipients that have been entered on the database for this option to work for Submitting a transmittal. You can change these before clicking on the Process button.
        ///.
        /// </summary>
        public static string RecipientExplainTransmittalCaption {
            get {
                return ResourceManager.GetString("RecipientExplainTransmittalCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Recipients.
        /// </summary>
        public static string RecipientsCaption {
            get {
                return ResourceManager.GetString("RecipientsCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Recording progress.
        /// </summary>
        public static string RecordingProgressCaption {
            get {
                return ResourceManager.GetString("RecordingProgressCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Record Number.
        /// </summary>
        public static string RecordNumberCaption {
            get {
                return ResourceManager.GetString("RecordNumberCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Recovery Warning.
        /// </summary>
        public static string RecoveryWarningCaption {
            get {
                return ResourceManager.GetString("RecoveryWarningCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The Reduce Clash Connections option will remove clashes from the report that are due to components being connected at the same location.
        ///.
        /// </summary>
        public static string ReduceConnectionsMarkingsCaption {
            get {
                return ResourceManager.GetString("ReduceConnectionsMarkingsCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reference.
        /// </summary>
        public static string ReferenceCaption {
            get {
                return ResourceManager.GetString("ReferenceCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reference Text.
        /// </summary>
        public static string ReferenceTextCaption {
            get {
                return ResourceManager.GetString("ReferenceTextCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The Reference Text will appear along the beam e.g. Callouts C1/C2. Note if using Callouts its recommended the text height and underlay appear bolder so they are visible on the shop floor..
        /// </summary>
        public static string ReferenceTextDescriptionCaption {
            get {
                return ResourceManager.GetString("ReferenceTextDescriptionCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You right-clicked on a referential integrity check constraint &apos;{0}&apos; in the Referential Integrity Braces view. You can modify its structure type, enableAutoCalculation option via dropdown menu. You can modify its evaluation constraint via &apos;Modify Evaluation Constraint..&apos; menu. For more details, please force the family reload through opening the family file.
        /// </summary>
        public static string ReferentialIntegrityCheckConstraintError {
            get {
                // The text has one placeholder, inside quotes, for the constraint name. Formatting
                // it with "C1" gives "...check constraint 'C1' in the Referential Integrity Braces
                // view...". The apostrophes are escaped only in the summary above; the text itself
                // holds plain quotes.
                return ResourceManager.GetString("ReferentialIntegrityCheckConstraintError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Referential Integrity Warning.
        /// </summary>
        public static string ReferentialIntegrityWarningCaption {
            get {
                return ResourceManager.GetString("ReferentialIntegrityWarningCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Refresh.
        /// </summary>
        public static string RefreshCaption {
            get {
                return ResourceManager.GetString("RefreshCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Refresh will clear the current selection before updating.
        ///.
        /// </summary>
        public static string RefreshClearSelectionCaption {
            get {
                return ResourceManager.GetString("RefreshClearSelectionCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to the RegionName {0} does not exist.
        /// </summary>
        public static string RegionDoesnotExist {
            get {
                // The text has one placeholder for the region name. Callers must supply it, or the
                // raw "{0}" is shown when the text is used unformatted.
                return ResourceManager.GetString("RegionDoesnotExist", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Region ID.
        /// </summary>
        public static string RegionIDCaption {
            get {
                return ResourceManager.GetString("RegionIDCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Region Name.
        /// </summary>
        public static string RegionNameCaption {
            get {
                return ResourceManager.GetString("RegionNameCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Region Not Exists.
        /// </summary>
        public static string RegionNotExistCaption {
            get {
                return ResourceManager.GetString("RegionNotExistCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Not Registered. You need restart {0} to get the new registry information..
        /// </summary>
        public static string RegisterRequiresRestartCaption {
            get {
                // The text has one placeholder, which callers fill before display. If the string
                // is shown without formatting, the literal "{0}" appears in the restart message.
                return ResourceManager.GetString("RegisterRequiresRestartCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Registry requires restart.
        /// </summary>
        public static string RegisterRequiresRestartTitleCaption {
            get {
                return ResourceManager.GetString("RegisterRequiresRestartTitleCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Regular.
        /// </summary>
        public static string RegularCaption {
            get {
                return ResourceManager.GetString("RegularCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Relative to Ground.
        /// </summary>
        public static string RelativeToGroundCaption {
            get {
                return ResourceManager.GetString("RelativeToGroundCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reload Section Catalog.
        /// </summary>
        public static string ReloadSectionCatalogCaption {
            get {
                return ResourceManager.GetString("ReloadSectionCatalogCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remote Connection.
        /// </summary>
        public static string RemoteConnectionCaption {
            get {
                return ResourceManager.GetString("RemoteConnectionCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cannot open remote files in copy only mode..
        /// </summary>
        public static string RemoteCopyOnlyWarningCaption {
            get {
                return ResourceManager.GetString("RemoteCopyOnlyWarningCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remote URL.
        /// </summary>
        public static string RemoteURLCaption {
            get {
                return ResourceManager.GetString("RemoteURLCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remote Web Service.
        /// </summary>
        public static string RemoteWebServiceCaption {
            get {
                return ResourceManager.GetString("RemoteWebServiceCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove .cam files after extraction.
        /// </summary>
        public static string RemoveCamFilesAfterExtractionCaption {
            get {
                return ResourceManager.GetString("RemoveCamFilesAfterExtractionCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove Databases.
        /// </summary>
        public static string RemoveDatabasesCaption {
            get {
                return ResourceManager.GetString("RemoveDatabasesCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Removed.
        /// </summary>
        public static string RemovedCaption {
            get {
                return ResourceManager.GetString("RemovedCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove Drawings after extraction.
        /// </summary>
        public static string RemoveDrawingsAfterExtractionCaption {
            get {
                return ResourceManager.GetString("RemoveDrawingsAfterExtractionCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove Materials.
        /// </summary>
        public static string RemoveMaterialsCaption {
            get {
                return ResourceManager.GetString("RemoveMaterialsCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove the user selected ensures it doesn&apos;t have sole access to modify or remove a shared drawing or folder.
        /// </summary>
        public static string RemoveShareUserWarningCaption {
            get {
                return ResourceManager.GetString("RemoveShareUserWarningCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Attempting to remove StruCAD V16 from the system..
        /// </summary>
        public static string RemoveStruCADV16InstanceCaption {
            get {
                return ResourceManager.GetString("RemoveStruCADV16InstanceCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove User From Sharing This Model.
        /// </summary>
        public static string RemoveUserFromSharingThisModelCaption {
            get {
                return ResourceManager.GetString("RemoveUserFromSharingThisModelCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Render for Visualisation API.
        /// </summary>
        public static string RenderAPICaption {
            get {
                return ResourceManager.GetString("RenderAPICaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Renew All.
        /// </summary>
        public static string RenewAllCaption {
            get {
                return ResourceManager.GetString("RenewAllCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Replace existing layout.
        /// </summary>
        public static string ReplaceExistingLayoutCaption {
            get {
                return ResourceManager.GetString("ReplaceExistingLayoutCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Replace with Hole.
        /// </summary>
        public static string ReplaceWithHoleCaption {
            get {
                return ResourceManager.GetString("ReplaceWithHoleCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Approved.
        /// </summary>
        public static string ReportApprovedCaption {
            get {
                return ResourceManager.GetString("ReportApprovedCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Attached file.
        /// </summary>
        public static string ReportAttachedFileCaption {
            get {
                return ResourceManager.GetString("ReportAttachedFileCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Attachment Count.
        /// </summary>
        public static string ReportAttachmentCountCaption {
            get {
                return ResourceManager.GetString("ReportAttachmentCountCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Completed.
        /// </summary>
        public static string ReportCompletedCaption {
            get {
                return ResourceManager.GetString("ReportCompletedCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Contract.
        /// </summary>
        public static string ReportContractCaption {
            get {
                return ResourceManager.GetString("ReportContractCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Count.
        /// </summary>
        public static string ReportCountCaption {
            get {
                return ResourceManager.GetString("ReportCountCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        public static string ReportDateCaption {
            get {
                return ResourceManager.GetString("ReportDateCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Date Received.
        /// </summary>
        public static string ReportDateReceivedCaption {
            get {
                return ResourceManager.GetString("ReportDateReceivedCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        public static string ReportDetailsCaption {
            get {
                return ResourceManager.GetString("ReportDetailsCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Doc Category.
        /// </summary>
        public static string ReportDocCategoryCaption {
            get {
                return ResourceManager.GetString("ReportDocCategoryCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Docs/Attachments.
        /// </summary>
        public static string ReportDocsAttachsCaption {
            get {
                return ResourceManager.GetString("ReportDocsAttachsCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Doc status.
        /// </summary>
        public static string ReportDocStatusCaption {
            get {
                return ResourceManager.GetString("ReportDocStatusCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Doc Type.
        /// </summary>
        public static string ReportDocTypeCaption {
            get {
                return ResourceManager.GetString("ReportDocTypeCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Document Category.
        /// </summary>
        public static string ReportDocumentCategoryCaption {
            get {
                return ResourceManager.GetString("ReportDocumentCategoryCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Document Count.
        /// </summary>
        public static string ReportDocumentCountCaption {
            get {
                return ResourceManager.GetString("ReportDocumentCountCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Document Name.
        /// </summary>
        public static string ReportDocumentNameCaption {
            get {
                return ResourceManager.GetString("ReportDocumentNameCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Document(s): .
        /// </summary>
        public static string ReportDocumentsCaption {
            get {
                return ResourceManager.GetString("ReportDocumentsCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Drawing Description.
        /// </summary>
        public static string ReportDrawingDescription {
            get {
                return ResourceManager.GetString("ReportDrawingDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Drawing Register Report.
        /// </summary>
        public static string ReportDrawRegisterReportCaption {
            get {
                return ResourceManager.GetString("ReportDrawRegisterReportCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Report(s) Execute successfully in the recent paths.
        ///.
        /// </summary>
        public static string REPORTEXECUTERECENTCAPTION {
            get {
                // The key is written in capitals. It must stay spelled that way to match its
                // resource entry, so bringing it in line with the other keys means renaming the
                // entry as well.
                return ResourceManager.GetString("REPORTEXECUTERECENTCAPTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Faithfully.
        /// </summary>
        public static string ReportFaithfullyCaption {
            get {
                return ResourceManager.GetString("ReportFaithfullyCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to All Selected Reports Generated Successfully.
        /// </summary>
        public static string ReportGenerationSuccessCaption {
            get {
                return ResourceManager.GetString("ReportGenerationSuccessCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to This Report does not belong to report group editor list .
        /// </summary>
        public static string ReportGroupNotCaption {
            get {
                return ResourceManager.GetString("ReportGroupNotCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Report group list no longer exists.
        /// </summary>
        public static string ReportGroupNotExistCaption {
            get {
                return ResourceManager.GetString("ReportGroupNotExistCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Report ID.
        /// </summary>
        public static string ReportIDCaption {
            get {
                return ResourceManager.GetString("ReportIDCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Initiator.
        /// </summary>
        public static string ReportInitiatorCaption {
            get {
                return ResourceManager.GetString("ReportInitiatorCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Issue Date.
        /// </summary>
        public static string ReportIssueDateCaption {
            get {
                return ResourceManager.GetString("ReportIssueDateCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Kindly.
        /// </summary>
        public static string ReportKindlyCaption {
            get {
                return ResourceManager.GetString("ReportKindlyCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lower Model.
        /// </summary>
        public static string ReportLowerModelCaption {
            get {
                return ResourceManager.GetString("ReportLowerModelCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Model.
        /// </summary>
        public static string ReportModelCaption {
            get {
                return ResourceManager.GetString("ReportModelCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Model/Contract.
        /// </summary>
        public static string ReportModelContractCaption {
            get {
                return ResourceManager.GetString("ReportModelContractCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Model Name.
        /// </summary>
        public static string ReportModelNameCaption {
            get {
                return ResourceManager.GetString("ReportModelNameCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mode Name.
        /// </summary>
        public static string ReportModeNameCaption {
            get {
                return ResourceManager.GetString("ReportModeNameCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The report name already exists, please edit the name accordingly.
        /// </summary>
        public static string ReportNameAlreadyExists {
            get {
                return ResourceManager.GetString("ReportNameAlreadyExists", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name Title.
        /// </summary>
        public static string ReportNameTitleCaption {
            get {
                return ResourceManager.GetString("ReportNameTitleCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Not.
        /// </summary>
        public static string ReportNotCaption {
            get {
                return ResourceManager.GetString("ReportNotCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Note.
        /// </summary>
        public static string ReportNotesCaption {
            get {
                return ResourceManager.GetString("ReportNotesCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Note for Team Leader.
        /// </summary>
        public static string ReportNoteTeamLeaderCaption {
            get {
                return ResourceManager.GetString("ReportNoteTeamLeaderCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selected report doesn&apos;t exists!.
        /// </summary>
        public static string ReportNotExistCaption {
            get {
                return ResourceManager.GetString("ReportNotExistCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Overdue RFI Acknowledgement.
        /// </summary>
        public static string ReportOverdueRFIAckCaption {
            get {
                return ResourceManager.GetString("ReportOverdueRFIAckCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Overdue Response to Requests for Information (RFI).
        /// </summary>
        public static string ReportOverdueRFIResponseCaption {
            get {
                return ResourceManager.GetString("ReportOverdueRFIResponseCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Transmittal Acknowledgement.
        /// </summary>
        public static string ReportOverdueTransAckCaption {
            get {
                return ResourceManager.GetString("ReportOverdueTransAckCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Overdue Response to Transmittal.
        /// </summary>
        public static string ReportOverdueTransResponseCaption {
            get {
                return ResourceManager.GetString("ReportOverdueTransResponseCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Parameter Type ID.
        /// </summary>
        public static string ReportParameterTypeIDCaption {
            get {
                return ResourceManager.GetString("ReportParameterTypeIDCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please Acknowledge Receipt of Transmittal.
        /// </summary>
        public static string ReportPleaseAcknowledgeCaption {
            get {
                return ResourceManager.GetString("ReportPleaseAcknowledgeCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Please Acknowledge transmittal{0}{1}Failure to acknowledge this transmittal within three days may result in the overall programme being adversely affected. Failure to receive a response within 7 days from date of issue will result in Programme Cost additional time (PCAC) claim. You can raise your claim in the Drawing Deposit Process . Please inform the Contracts Team when you have created your claim..
        /// </summary>
        public static string ReportPleaseAcknowledgeTransCaption {
            get {
                // The text has two placeholders that sit directly next to each other, so both
                // arguments must be passed in that order. For example, passing "T-12" and a line
                // break puts "T-12" right after the word "transmittal" and starts the next
                // sentence on a new line. Passing a single argument makes string.Format throw a
                // FormatException.
                return ResourceManager.GetString("ReportPleaseAcknowledgeTransCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Preliminary Information.
        /// </summary>
        public static string ReportPrelimInfoCaption {
            get {
                return ResourceManager.GetString("ReportPrelimInfoCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Proof Transmittal.
        /// </summary>
        public static string ReportProofTransmittalCaption {
            get {
                return ResourceManager.GetString("ReportProofTransmittalCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reason.
        /// </summary>
        public static string ReportReasonCaption {
            get {
                return ResourceManager.GetString("ReportReasonCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Received By.
        /// </summary>
        public static string ReportReceievdByCaption {
            get {
                // The property name and the key share the same spelling, so the lookup depends on
                // the resource entry being spelled that way too. If the key alone is changed, the
                // lookup no longer finds the entry.
                return ResourceManager.GetString("ReportReceievdByCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Receipt Acknowledgement.
        /// </summary>
        public static string ReportReceiptAcknowledgeCaption {
            get {
                return ResourceManager.GetString("ReportReceiptAcknowledgeCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reports Recently executed ({0}).
        /// </summary>
        public static string REPORTRECENTCAPTION {
            get {
                // The key is written in capitals and must match its entry as spelled. The text has
                // one placeholder for a count, so 5 gives "Reports Recently executed (5)".
                return ResourceManager.GetString("REPORTRECENTCAPTION", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Recipients.
        /// </summary>
        public static string ReportRecipientsCaption {
            get {
                return ResourceManager.GetString("ReportRecipientsCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Refresh.
        /// </summary>
        public static string ReportRefreshCaption {
            get {
                return ResourceManager.GetString("ReportRefreshCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Regards.
        /// </summary>
        public static string ReportRegardsCaption {
            get {
                return ResourceManager.GetString("ReportRegardsCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Respond By.
        /// </summary>
        public static string ReportRespondByCaption {
            get {
                return ResourceManager.GetString("ReportRespondByCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Response Req.
        /// </summary>
        public static string ReportResponseReqCaption {
            get {
                return ResourceManager.GetString("ReportResponseReqCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Response Required.
        /// </summary>
        public static string ReportResponseRequiredCaption {
            get {
                return ResourceManager.GetString("ReportResponseRequiredCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reviewed.
        /// </summary>
        public static string ReportReviewedCaption {
            get {
                return ResourceManager.GetString("ReportReviewedCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Revised By.
        /// </summary>
        public static string ReportRevisedByCaption {
            get {
                return ResourceManager.GetString("ReportRevisedByCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Revised On.
        /// </summary>
        public static string ReportRevisedOnCaption {
            get {
                return ResourceManager.GetString("ReportRevisedOnCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Revision Code.
        /// </summary>
        public static string ReportRevisionCodeCaption {
            get {
                return ResourceManager.GetString("ReportRevisionCodeCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rev No.
        /// </summary>
        public static string ReportRevNoCaption {
            get {
                return ResourceManager.GetString("ReportRevNoCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RFI Cost Implication (Yes/No/TBA).
        /// </summary>
        public static string ReportRfiCostCaption {
            get {
                return ResourceManager.GetString("ReportRfiCostCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RFI Cover Sheet.
        /// </summary>
        public static string ReportRFICoversheetCaption {
            get {
                return ResourceManager.GetString("ReportRFICoversheetCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to &apos;RFI&apos; date action entered .....
        /// </summary>
        public static string ReportRFIDateCaption {
            get {
                return ResourceManager.GetString("ReportRFIDateCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RFI Instruction.
        /// </summary>
        public static string ReportRFIInstructionCaption {
            get {
                return ResourceManager.GetString("ReportRFIInstructionCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RFI Model.
        /// </summary>
        public static string ReportRFIModelCaption {
            get {
                return ResourceManager.GetString("ReportRFIModelCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RFI Name.
        /// </summary>
        public static string ReportRFINameCaption {
            get {
                return ResourceManager.GetString("ReportRFINameCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RFI Screenshot Cover Sheet.
        /// </summary>
        public static string ReportRFIScreenshotCoversheetCaption {
            get {
                return ResourceManager.GetString("ReportRFIScreenshotCoversheetCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reports.
        /// </summary>
        public static string ReportsCaption {
            get {
                return ResourceManager.GetString("ReportsCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sent Via.
        /// </summary>
        public static string ReportSentViaCaption {
            get {
                return ResourceManager.GetString("ReportSentViaCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Signature.
        /// </summary>
        public static string ReportSignatureCaption {
            get {
                return ResourceManager.GetString("ReportSignatureCaption", resourceCulture);
            }
        }
    }
}
