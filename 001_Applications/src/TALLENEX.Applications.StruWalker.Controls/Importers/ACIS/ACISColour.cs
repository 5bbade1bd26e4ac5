using System;
using TALLENEX.Shared.Geometry;
using TALLENEX.Shared.Geometry.SolidModel;
using System.Drawing;
using AutoDeskReplacement.Colors;

namespace TALLENEX.Applications.StruWalker.Controls.Importers.ACIS
{
    /// <summary>
    /// ACIS Colour class
    /// </summary>
    public class ACISColour
    {
        
        //Privte Variables
        private string id;
        /// <summary>
        /// 0 means no colour was read.
        /// </summary>
        private Byte autodeskcolour;
        

        /// <summary>
        /// Construct an ACISColour
        /// </summary>
        /// <param name="data">parameters of the colour</param>
        public ACISColour(string[] data)
        {
            this.id = data[0].Replace("-", "").Trim();
            this.autodeskcolour = 0;
            // "-1" leaves the value at 0. So does any token that is not a whole number from 0 to
            // 255, because Convert.ToByte throws and the catch swallows it. For example, "256"
            // gives 0.
            if (data[6] != "-1")
            {
                try
                {
                    this.autodeskcolour = Convert.ToByte(data[6]);
                }
                catch
                { }
            }

        }

       /// <summary>
        /// Gets the Colour with the Auto desk colour given
       /// </summary>
        public Color Colour 
        {
          get
          {
              // At 0, white is returned without a table lookup.
              if (this.autodeskcolour == 0)
              {
                  return Color.White;
              }
              else
              {
                  AutoDesk_Colours cols = new AutoDesk_Colours();
                  return cols.RGBColour[this.autodeskcolour];
              }
          }
          
        }


    }
}
