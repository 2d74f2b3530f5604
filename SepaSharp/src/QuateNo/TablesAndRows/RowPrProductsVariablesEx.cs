/*
 * Extends a product-variable row with Calcul, which derives a variable's ratio and reduction
 * coefficient from a renewal split code and a global ratio.
 */
using System;
using LanvoRo;
using System.Data;

namespace QuateNo.TablesAndRows
{
    public class RowPrProductsVariablesEx : RowPrProductsVariables
    {
        public RowPrProductsVariablesEx(DataRow row) : base(row) { }


        /// <summary>
        /// ToUpper makes the split code case-insensitive. A null code throws only for splittable
        /// variables, since only that branch reads it.
        /// </summary>
        public void Calcul(string renewSplitCode, decimal globalRatio, out decimal variableRatio, out decimal variableCoefReduction)
        {
            decimal partFactor = 1.0m;  //default value anual
            if (this.PrdvSplittable)
            {
                // B, Q and M pick the semi-annual, quarterly or monthly coefficient, with factors
                // 0.5, 0.25 and about one twelfth. Any other code keeps factor 1 and coefficient
                // 1.
                switch (renewSplitCode.ToUpper())
                {
                    case "B":
                        variableCoefReduction = this.PrdvCoefSemiAnnual;
                        partFactor = 0.5m;
                        break;
                    case "Q":
                        variableCoefReduction = this.PrdvCoefQuarterly;
                        partFactor = 0.25m;
                        break;
                    case "M":
                        variableCoefReduction = this.PrdvCoefMonthly;
                        partFactor = 0.0833333333333333333333333333m;
                        break;
                    default:
                        variableCoefReduction = 1.0m;
                        break;
                }

                // A zero coefficient becomes 1, so an unset coefficient does not reduce the amount
                // to nothing.
                variableCoefReduction = variableCoefReduction == 0 ? 1.0m : variableCoefReduction;
                /* Datos importantes*/
                if (this.PrdvProratedAmd)
                    variableRatio = ((decimal)globalRatio) * partFactor;     //valor parcial= premio_minimo anual * factor 
                else
                    variableRatio = partFactor;                              //valor parcial= (premio_factor o puntos factor) * factor  
            }
            else
            {
                // A variable that cannot be split is never reduced. The split code is ignored, and
                // the ratio is globalRatio when prorated and 1 otherwise.
                variableCoefReduction = 1;
                if (this.PrdvProratedAmd)
                    variableRatio = ((decimal)globalRatio);                          //valor = (premio_factor o puntos factor) 
                else
                    variableRatio = 1;
            }
        }
    }
}
