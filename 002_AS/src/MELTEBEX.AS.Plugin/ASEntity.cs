namespace MELTEBEX.AS.Plugin.Models
{
    using TALLENEX.Shared.Utility;
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Class Entity.
    /// </summary>
    [DebuggerDisplay("{ID}: MarkItem={MarkItem}, Assembly={Assembly}")]
    public class ASEntity
    {
        public string ApprovalComment { get; set; }

        public string ApprovalStatus { get; set; }

        public string ApprovalStatusCode { get; set; }

        public Area Area { get; set; }
        public int ASid { get; set; }

        /// <summary>
        /// Gets or sets the assembly.
        /// </summary>
        /// <value>The assembly.</value>
        public string Assembly { get; set; }

        public string AssemblyLocation { get; set; }

        /// <summary>
        /// Gets or sets the bolt count.
        /// </summary>
        /// <value>The bolt count.</value>
        public int BoltCount { get; set; }

        public string Carrier { get; set; }

        /// <summary>
        /// Gets or sets the delivery date.
        /// </summary>
        /// <value>The delivery date.</value>
        public DateTime DeliveryDate { get; set; }

        /// <summary>
        /// Gets or sets the depth.
        /// </summary>
        /// <value>The depth.</value>
        public Length Depth { get; set; }

        /// <summary>
        /// Gets or sets the diameter.
        /// </summary>
        /// <value>The diameter.</value>
        public Length Diameter { get; set; }

        /// <summary>
        /// Gets or sets the drawing.
        /// </summary>
        /// <value>The drawing.</value>
        public string Drawing { get; set; }

        public string DrawnBy { get; set; }

        /// <summary>
        /// Gets or sets the fabrication station.
        /// </summary>
        /// <value>The fabrication station.</value>
        public string FabricationStation { get; set; }

        public string GalvanizingConfidence { get; set; }

        public string GalvanizingConstructionClass { get; set; }

        public string GalvanizingDetailClass { get; set; }

        /// <summary>
        /// Gets or sets the grade.
        /// </summary>
        /// <value>The grade.</value>
        public string Grade { get; set; }

        public string HeatNumber { get; set; }

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        public string ID { get; set; }

        public bool IsMainPart { get; set; }

        public string Layer { get; set; }

        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        /// <value>The length.</value>
        public Length Length { get; set; }

        /// <summary>
        /// Gets or sets the load number.
        /// </summary>
        /// <value>The load number.</value>
        public string LoadNumber { get; set; }

        public string Lot { get; set; }

        /// <summary>
        /// Gets or sets the mark.
        /// </summary>
        /// <value>The mark.</value>
        public string Mark { get; set; }

        /// <summary>
        /// Gets or sets the mark item.
        /// </summary>
        /// <value>The mark item.</value>
        public string MarkItem { get; set; }

        /// <summary>
        /// Gets or sets the measurement precision.
        /// </summary>
        /// <value>The measurement precision.</value>
        public long MeasurementPrecision { get; set; }

        /// <summary>
        /// Gets or sets the type of the measurement.
        /// </summary>
        /// <value>The type of the measurement.</value>
        public string MeasurementType { get; set; }

        /// <summary>
        /// Gets the missing assembly.
        /// </summary>
        /// <value>The missing assembly.</value>
        public string MissingAssembly
        {
            // Returns Assembly when it holds a name. When it is empty or "Not defined", a
            // description is built from role, size, standard, grade and paint finish instead. A
            // null Assembly matches neither test and is returned as null.
            get
            {
                // IF THE ASSESMBLY HAS NOT BEEN POPULATED.
                if (this.Assembly == string.Empty || this.Assembly == "Not defined")
                {
                    string sCalculatedDiameter;
                    string sCalculatedLength;

                    // CALCULATE THE LENGTH AND DIAMETER.
                    if (this.MeasurementType == "in.")
                    {
                        // Millimetres are rounded to whole numbers first, and MeasurementPrecision
                        // picks the inch fraction. E.g. at precision 16, a 19 mm diameter gives
                        // 3/4" and a 50 mm length gives 1-15/16".
                        sCalculatedDiameter = UnitConversion.MetricToImperialString(Math.Round((double)this.Diameter, 0), this.MeasurementPrecision);
                        sCalculatedLength = UnitConversion.MetricToImperialString(Math.Round((double)this.Length, 0), this.MeasurementPrecision);
                    }
                    else
                    {
                        // Math.Round defaults to banker's rounding, so 12.5 becomes 12 and 13.5
                        // becomes 14.
                        sCalculatedDiameter = Math.Round((double)this.Diameter, 0).ToString();
                        sCalculatedLength = Math.Round((double)this.Length, 0).ToString();
                    }

                    // IF THE PAINT FINISH IS NOT POPULATED.
                    if (string.IsNullOrEmpty(this.PaintFinish) || this.PaintFinish == "-")
                    {
                        // Role must not be null or ToUpper throws. A null Standard or Grade leaves
                        // an empty slot between the dashes. E.g. role "Bolt" at 3/4" by 1-15/16"
                        // gives BOLT3/4"X1-15/16"-Standard-Grade.
                        return $"{this.Role.ToUpper()}{sCalculatedDiameter}X{sCalculatedLength}-{this.Standard}-{this.Grade}";
                    }
                    else
                    {
                        return $"{this.Role.ToUpper()}{sCalculatedDiameter}X{sCalculatedLength}-{this.Standard}-{this.Grade}-{this.PaintFinish}";
                    }
                }
                else
                {
                    // RETURN THE POPULATED ASSEMBLY FIELD.
                    return this.Assembly;
                }
            }
        }

        /// <summary>
        /// Joins the assembly text and the location with an underscore. A null or empty location
        /// leaves a trailing underscore, e.g. "A1_".
        /// </summary>
        public string MissingAssemblyWithAssemblyLocation
        {
            get { return string.Format("{0}_{1}", this.MissingAssembly, this.AssemblyLocation); }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the notes.
        /// </summary>
        /// <value>The notes.</value>
        public string Notes { get; set; }

        /// <summary>
        /// Gets or sets the number in x.
        /// </summary>
        /// <value>The number in x.</value>
        public int NumberInX { get; set; }

        /// <summary>
        /// Gets or sets the number in y.
        /// </summary>
        /// <value>The number in y.</value>
        public int NumberInY { get; set; }

        /// <summary>
        /// Gets or sets the paint finish.
        /// </summary>
        /// <value>The paint finish.</value>
        public string PaintFinish { get; set; }

        public string Phase { get; set; }

        /// <summary>
        /// Gets or sets the po number.
        /// </summary>
        /// <value>The po number.</value>
        public string PONumber { get; set; }

        /// <summary>
        /// Gets or sets the prelim mark.
        /// </summary>
        /// <value>The prelim mark.</value>
        public string PrelimMark { get; set; }

        /// <summary>
        /// Gets or sets the profile.
        /// </summary>
        /// <value>The profile.</value>
        public string Profile { get; set; }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        /// <value>The quantity.</value>
        public int Quantity { get; set; }

        /// <summary>
        /// Gets or sets the requisiiton number.
        /// </summary>
        /// <value>The requisiiton number.</value>
        public string RequisitionNumber { get; set; }

        /// <summary>
        /// Gets or sets the revision.
        /// </summary>
        /// <value>The revision.</value>
        public string Revision { get; set; }

        /// <summary>
        /// Gets or sets the revision date.
        /// </summary>
        /// <value>The revision date.</value>
        public string RevisionDate { get; set; }

        /// <summary>
        /// Gets or sets the role.
        /// </summary>
        /// <value>The role.</value>
        public string Role { get; set; }

        /// <summary>
        /// Backing value for SectionSize; bolts ignore it on read.
        /// </summary>
        private string _sectionSize;

        /// <summary>
        /// Gets or sets the section size.
        /// </summary>
        /// <value>The size of the section.</value>
        public string SectionSize
        {
            // Bolts always report the computed MissingAssembly text, whatever was set, and the
            // match on "Bolt" is case-sensitive. Other roles fall back to Name when no size was
            // set or it was set to empty.
            get
            {
                // IF THIS PROPERTY IS GETTING CALLED FROM A BOLT
                if (this.Role == "Bolt") { return this.MissingAssembly; }
                // RETURN THE EXISTING VALUE.
                else
                {
                    return string.IsNullOrEmpty(this._sectionSize) ? this.Name : this._sectionSize;
                }
            }

            // Stored even for bolts, so it takes effect again if Role changes away from "Bolt".
            set { this._sectionSize = value; }
        }

        public string SectionType { get; set; }
        public DateTime ShippedDate { get; set; }

        /// <summary>
        /// Gets or sets the standard.
        /// </summary>
        /// <value>The standard.</value>
        public string Standard { get; set; }

        public string Supplier { get; set; }
        public string UserAttributeOne { get; set; }
        public string UserAttributeTwo { get; set; }
        public string UserAttributeThree { get; set; }
        public string UserAttributeFour { get; set; }
        public string UserAttributeFive { get; set; }
        public string UserAttributeSix { get; set; }
        public string UserAttributeSeven { get; set; }
        public string UserAttributeEight { get; set; }
        public string UserAttributeNine { get; set; }
        public string UserAttributeTen { get; set; }

        /// <summary>
        /// Gets or sets the weight.
        /// </summary>
        /// <value>The weight.</value>
        public Mass Weight { get; set; }

        public Mass GrossWeight { get; set; }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>The width.</value>
        public Length Width { get; set; }
    } // End of Class ASEntity
} // End of NameSpace BIMREVIEW.AS.Plugin.Models
