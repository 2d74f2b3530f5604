/*
 * Provides policy date and renewal helpers: finding the next term date after a movement date,
 * checking whether a movement falls in the term month, and reading a renewal split length in
 * months from a table keyed by renew type and split code. Term dates arrive as day-and-month text,
 * split on the separator that DateSeparator finds, with the day first and the month second.
 */
using System;
using System.Data;
namespace LanvoRo
{
    public class PolicyCommon
    {
        public static DateTime GetNextTermDate(string policySituationTermDate, DateTime policyMovementDate, short minNumberProrataDays, int splitMonths)
        {
            DateTime nextTermDate = DateTime.MinValue;
            char     separator = policySituationTermDate.DateSeparator();
            string[] termDateSplit = policySituationTermDate.Split(separator);
            int      termMonth = Convert.ToInt32(termDateSplit[1]);
            int      termDay = Convert.ToInt32(termDateSplit[0]);
            // Starting a year before the movement puts the first candidate before the movement
            // date, so the loop below walks forward into the right period.
            int      dateYear = policyMovementDate.Year - 1; // To be sure there are not missing year in prora

            if(termDay <= 28)
            {
                nextTermDate = new DateTime(dateYear, termMonth, termDay);
            }
            else
            {
                // Day is not correct, maybe 31/02/20xx or 29/02/20xx during common years, let's reduce the day to the 
                // maximum possible day in this month, ...
                while(nextTermDate == DateTime.MinValue)
                {
                    // Day 0 is reached only when no day from the stated one down to 1 gives a
                    // valid date, as with a month of 13.
                    if(termDay == 0)
                    {
                        throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, "", "Trouble finding complete term date");
                    }

                    // Try with new day, ...
                    try
                    {
                        nextTermDate = new DateTime(dateYear, termMonth, termDay);
                    }
                    catch
                    {
                        // For "31/04" the tries are 31 and then 30, giving 30 April.
                        termDay--;
                    }
                }
            }

            // After the increment, the loop stops once the term date is more than
            // minNumberProrataDays plus one days after the movement; with 0, it needs at least 2
            // days.
            minNumberProrataDays++;
            // splitMonths must be positive, or the loop never ends. AddMonths clamps to the month
            // end, so 31 Jan plus one month gives 28 or 29 Feb, and each step goes back to the
            // stated term day wherever the month has it.
            DateTime firstTermDate = nextTermDate;
            // The day is read again from the text because termDay may have been lowered. For
            // "31/02" the first date is 28 February; one month on gives 28 March, and the
            // correction adds 3 days to reach 31 March.
            int      statedTermDay = Convert.ToInt32(termDateSplit[0]);
            int      stepMonths = 0;
            // Example: term "31/01", movement 10 March 2024, minimum 0, split 3. From 31 January
            // 2023 the steps give 30 April, 31 July, 31 October, 31 January 2024 and 30 April
            // 2024, which is 51 days after the movement and is returned.
            while(nextTermDate.Subtract(policyMovementDate).Days <= minNumberProrataDays)
            {
                stepMonths += splitMonths;
                nextTermDate = firstTermDate.AddMonths(stepMonths);
                nextTermDate = nextTermDate.AddDays(Math.Min(statedTermDay, DateTime.DaysInMonth(nextTermDate.Year, nextTermDate.Month)) - nextTermDate.Day);
            }

            return nextTermDate;
        }
        public static bool IsPrincipalRenewal(string termDate, DateTime movementDate)
        {
            // Only the month part of the term date matters; its day and the movement's day and
            // year are ignored.
            int      termMonth = Convert.ToInt32(termDate.Split(termDate.DateSeparator())[1]);
            return (termMonth == movementDate.Month);
        }
        //------------------------------------------------------------------------------
        public static short GetPolicyRenewSplitMonths(DataTable policiesRenewSplitTable, string renewTypeCode, string renewSplitCode,
                                                      bool throwExceptionIfNotFound = false, short defaultForNull = 1)
        {
            // The two-level lookup by renew type and then split code is rebuilt from the table on
            // every call; the other overload accepts a prebuilt one.
            DataRowDictByKeySubKey<string, string> policiesRenewSplitDict =
                policiesRenewSplitTable.ToDataRowDictByKeySubKey<string, string>("nmprts_renew_type_code", "nmprts_renew_split_code");

            return GetPolicyRenewSplitMonths(policiesRenewSplitDict, renewTypeCode, renewSplitCode, throwExceptionIfNotFound, defaultForNull);
        }
        //------------------------------------------------------------------------------
        public static short GetPolicyRenewSplitMonths(DataRowDictByKeySubKey<string, string> policiesRenewSplitDict, string renewTypeCode, string renewSplitCode,
                                                      bool throwExceptionIfNotFound = false, short defaultForNull = 1)
        {
            // defaultForNull is returned when either code is missing and the throw flag is off. It
            // is also returned when the row exists but nmprts_months is null, a case that never
            // throws.
            short policyRenewSplit = defaultForNull;

            if(policiesRenewSplitDict.ContainsKey(renewTypeCode))
            {
                DataRowDictByKey<string> renewTypeSplitRows = policiesRenewSplitDict[renewTypeCode];
                if(renewTypeSplitRows.ContainsKey(renewSplitCode))
                {
                    DataRow policiesRenewSplitRow = renewTypeSplitRows[renewSplitCode];
                    if(!policiesRenewSplitRow.IsNull("nmprts_months"))
                    {
                        policyRenewSplit = policiesRenewSplitRow.AsShort("nmprts_months");
                    }
                }
                else
                {
                    if(throwExceptionIfNotFound)
                    {
                        throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Format("Renew type code {0}, split code {1} not found in {2}", renewTypeCode, renewSplitCode, "nm_pol_renew_types_split"));
                    }
                }
            }
            else
            {
                if(throwExceptionIfNotFound)
                {
                    throw new PridalinException(LanvoRoErrorTypesEnum.TECHNICAL, string.Format("Renew type code {0} not found in {1}", renewTypeCode, "nm_pol_renew_types_split"));
                }
            }

            return policyRenewSplit;
        }

        //------------------------------------------------------------------------------
        public static PolicyRenewTypeSplit GetPolicyRenewSplitType(string renewTypeCode, string renewSplitCode)
        {
            // The codes are joined as type_split, so "A" and "M" give the name "A_M" to be parsed
            // as a PolicyRenewTypeSplit value.
            string renewTypeSplitValue = string.Format("{0}_{1}", renewTypeCode, renewSplitCode);

            return EnumHelper.TryParseThrowException<PolicyRenewTypeSplit>(renewTypeSplitValue, "Invalid POLS_RENEW_TYPE_CODE, POLS_RENEW_SPLIT_CODE values, please check 'PolicyRenewTypeSplit' enum");
        }
    }
}
