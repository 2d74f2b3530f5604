using System;
using LanvoRo;

namespace QuateNo.Accounting.Common
{
	public class Prorata
	{
		public enum ProrataReturnType { NumberOfDays, PeriodsRatio }

		/// <summary>
		/// Calcule un ratio ou le nombre de jours entre deux dates à partir d'une date de référence.
		/// Exemple: Première période du premier janvier 2015 au 30 juin 2015, deuxieme période du 1 juillet 2015 au 31 décembre 2015. Date de réference = 31 décembre 2015.
		/// </summary>
		/// <param name="referenceDate">Date de référence.</param>
		/// <param name="startDate">Date de debut de la première période.</param>
		/// <param name="endDate">Date de fin de la deuxième période.</param>
		/// <param name="returnType">NumberOfDays: retourne le nombre de jours de chaque période, PeriodsRatio: retourne le ratio de chaque période.</param>
		public static void RatioStartEndReferenceDate (DateTime referenceDate, DateTime startDate, DateTime endDate, ProrataReturnType returnType, out decimal firstPeriod, out decimal secondPeriod)
		{
			if (startDate > endDate)
			{
				throw new PridalinException(LanvoRoErrorTypesEnum.INTERNAL_ERROR, "Start date must be lower than end date");
			}

			int nbDayP1;
			int nbDayP2;

			// The whole range lies on or before the reference date, so every day belongs to the
			// first period. Both ends are counted.
			if (endDate <= referenceDate)
			{
				nbDayP1 = endDate.Subtract(startDate).Days + 1;
				nbDayP2 = 0;
			}
			else
			{
				// The whole range starts on or after the reference date, so every day belongs to
				// the second period.
				if (startDate >= referenceDate)
				{
					nbDayP1 = 0;
					nbDayP2 = endDate.Subtract(startDate).Days + 1;
				}
				else
				{
					// The reference day itself counts in the second period. Example: 01/01 to
					// 31/12/2015 with reference 01/07 gives 181 and 184 days.
					nbDayP1 = referenceDate.Subtract(startDate).Days;
					nbDayP2 = endDate.Subtract(referenceDate).Days + 1;
				}
			}

			decimal d;
			switch (returnType)
			{
				case ProrataReturnType.NumberOfDays:
					firstPeriod = nbDayP1;
					secondPeriod = nbDayP2;
					break;
				case ProrataReturnType.PeriodsRatio:
					// If one period is empty the ratio is exactly 0 or 1, which avoids dividing
					// when both are zero. Rounding cannot cause this.
					if (nbDayP1 == 0 || nbDayP2 == 0)
					{
						firstPeriod = nbDayP1 == 0 ? 0 : 1;
					}
					else
					{
						d = (decimal)nbDayP1; 
						// Rounded to 2 decimals. Example: 181/365 gives 0.50, so the second period
						// gets 0.50.
						firstPeriod = Math.Round(d / (d + nbDayP2), 2);
					}
					
					// The second ratio is the remainder, so the two ratios always add up to 1.
					secondPeriod = 1.0M - firstPeriod;
					break;
				default:
					throw new PridalinException(LanvoRoErrorTypesEnum.INTERNAL_ERROR, "Incorrect parameter returnType");
			}
		}

		/// <summary>
		/// Test de validation de la fonction RatioStartEndDate
		/// </summary>
		public static void RatioStartEndDate_Test ()
		{
			DebugRatioStartEndDate(new DateTime(2016, 01, 01), new DateTime(2016, 12, 31));
			DebugRatioStartEndDate(new DateTime(2017, 01, 01), new DateTime(2017, 12, 31));

			DebugRatioStartEndDate(new DateTime(2015, 12, 15), new DateTime(2016, 12, 14));
			DebugRatioStartEndDate(new DateTime(2015, 01, 01), new DateTime(2016, 01, 31));
			DebugRatioStartEndDate(new DateTime(2015, 01, 01), new DateTime(2015, 01, 31));

			DebugRatioStartEndDate(new DateTime(2015, 01, 01), new DateTime(2015, 12, 31));
			DebugRatioStartEndDate(new DateTime(2015, 01, 01), new DateTime(2016, 01, 31));
			DebugRatioStartEndDate(new DateTime(2015, 02, 01), new DateTime(2016, 01, 31));
			DebugRatioStartEndDate(new DateTime(2015, 01, 01), new DateTime(2016, 03, 31));
			DebugRatioStartEndDate(new DateTime(2015, 03, 01), new DateTime(2016, 02, 29));
			DebugRatioStartEndDate(new DateTime(2015, 03, 01), new DateTime(2016, 02, 28));
			DebugRatioStartEndDate(new DateTime(2015, 01, 01), new DateTime(2015, 12, 30));
		}

		private static void DebugRatioStartEndDate(DateTime dateStart, DateTime dateEnd)
		{
			Console.WriteLine(string.Format("Start Date:{0} to End Date:{1}, Days count:{2}, ratio:{3}", dateStart.ToString("dd/MM/yyyy"), dateEnd.ToString("dd/MM/yyyy"), YearlyDaysCount(dateStart, dateEnd), RatioStartEndDate(dateStart, dateEnd)));
		}

		/// <summary>
		///  Retourne le ratio de jours suivant la date de début et de fin passée en paramètre.
		/// </summary>
		/// <param name="dateStart">Date de début.</param>
		/// <param name="dateEnd">Date de fin.</param>
		/// <returns>Retourne le ratio de jours suivant la date de début et de fin passée en paramètre.</returns>
		public static decimal RatioStartEndDate(DateTime dateStart, DateTime dateEnd)
		{
			DateTime ds = dateStart.Date;
			DateTime de = dateEnd.Date;
			// Both ends are counted and time of day is ignored. Example: 01/01 to 31/12/2016 gives
			// 366/366 = 1. A range over a year long can exceed 1.
			return (decimal)(de.Subtract(ds).Days + 1) / Convert.ToDecimal(YearlyDaysCount(ds, de));
		}

		/// <summary>
		/// Retourne le nombre de jour de l'année 365 ou 366 pour les année bisextiles.
		/// </summary>
		/// <param name="dateStart">Date de début.</param>
		/// <param name="dateEnd">Date de fin.</param>
		public static Int32 YearlyDaysCount(DateTime dateStart, DateTime dateEnd)
		{
			bool yStartIsLeap = System.DateTime.IsLeapYear(dateStart.Year);
			bool yEndIsLeap = System.DateTime.IsLeapYear(dateEnd.Year);
			Int32 yearlyDaysCount = 365;

			if (yStartIsLeap || yEndIsLeap)
			{
				// Création d'un date avec 29 février 
				DateTime tocheck = new DateTime(yStartIsLeap ? dateStart.Year : dateEnd.Year, 2, 29);
				// SI la date de check est comprise entre la date de début et la ddate de fin alors nombre de day de l'année = 366.
				if (tocheck >= dateStart && tocheck <= dateEnd) yearlyDaysCount = 366;
			}

			return yearlyDaysCount;
		}
	}
}
