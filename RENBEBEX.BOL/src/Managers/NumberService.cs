/*
 * Snaps a number to a nearby value on a ladder of round numbers, chosen by NumberFactor: for
 * example 1, 2, 5, 10, 20, 50 and so on for StandardNiceness. FindNextWholeNumber works on the
 * magnitude. It climbs the ladder from 1E-29 upward until the current rung is at least the
 * magnitude, keeping the previous rung as well. NumberRoundingLocation then picks the upper rung,
 * the lower rung or the nearer of the two. The original sign is put back at the end.
 */
using RENBEBEX.BOL.Enums;
using System;

namespace RENBEBEX.BOL.Managers
{
    public class NumberService
    {
        /// <summary>
        /// Trace for 37 with MultipleOfTen: the rungs go 1E-29, 1E-28 and so on up to 10 and then
        /// 100. Above gives 100, Below gives 10, and Nearest gives 10, because 27 is less than 63.
        /// </summary>
        public double FindNextWholeNumber(double startingValue, NumberFactor numberFactor = NumberFactor.MultipleOfTen, NumberRoundingLocation roundingLocation = NumberRoundingLocation.LocationAbove)
        {
            double result = 0;
            // Negative input is handled on its magnitude, so for -37 Above gives -100, which is
            // further from zero, and Below gives -10.
            double sign = 1;
            if (startingValue < 0)
            {
                startingValue = Math.Abs(startingValue);
                sign = -1;
            }

            // The exponent starts one below -29 because the first pass of every factor raises it
            // before computing the first rung, 1E-29.
            long significantFiguresModifier = -30;
            double roundedToVal = Convert.ToDouble(1E-29);
            bool incrementSignificantFigures = false;
            long multiple = 0;
            double roundedFromVal = 0;
            // The loop stops once a rung is at least the magnitude. An input equal to a rung, such
            // as 50 with StandardNiceness, gives 50 for Above and 20 for Below. An input of 0, or
            // of anything up to 1E-29, skips the loop: Above gives 1E-29 and Below gives 0.
            while (startingValue > roundedToVal)
            {
                switch (numberFactor)
                {
                    case NumberFactor.MultipleOfTen:
                        // Uses steps of 1
                        multiple = 1;
                        incrementSignificantFigures = true;
                        break;
                    // Alternates 1 and 5 within each decade, so the rungs go 1, 5, 10, 50, 100.
                    case NumberFactor.MultipleOfTenOrFive:
                        // Uses steps of 1 and 5
                        if (multiple == 1)
                        {
                            multiple = 5;
                        }
                        else
                        {
                            multiple = 1;
                            incrementSignificantFigures = true;
                        }
                        break;
                    // multiple starts at 0, which falls to the default case: it becomes 1 and
                    // raises the exponent. After that it cycles 1, 2, 5.
                    case NumberFactor.StandardNiceness:
                        //Use steps of 1, 2 and 5
                        switch (multiple)
                        {
                            case 1:
                                multiple = 2;
                                break;
                            case 2:
                                multiple = 5;
                                break;
                            default:
                                multiple = 1;
                                incrementSignificantFigures = true;
                                break;
                        }
                        break;
                    case NumberFactor.AnyOneSignificantFigure:
                        //Use steps of 1-9
                        if (multiple >= 1 && multiple <= 9)
                        {
                            multiple++;
                        }
                        else
                        {
                            multiple = 1;
                            incrementSignificantFigures = true;
                        }
                        break;
                    default:
                        throw new NotImplementedException(numberFactor.ToString());
                }
                if (incrementSignificantFigures)
                {
                    // The exponent rises only when this step starts a new decade at 1.
                    significantFiguresModifier++;
                    incrementSignificantFigures = false;
                }
                // The previous rung is kept as the candidate below the input.
                roundedFromVal = roundedToVal;
                roundedToVal = multiple * Math.Pow(10, significantFiguresModifier);
            }

            switch (roundingLocation)
            {
                case NumberRoundingLocation.LocationAbove:
                    result = roundedToVal;
                    break;
                case NumberRoundingLocation.LocationBelow:
                    result = roundedFromVal;
                    break;
                case NumberRoundingLocation.LocationNearest:
                    // The two sides compare as distances from startingValue, so this test picks
                    // the value below only when it is strictly closer. For example, 37 chooses 50
                    // between 20 and 50 because 20 is further away; a value exactly in the middle
                    // goes to the upper value.
                    if ((startingValue - roundedFromVal) >= (roundedToVal - startingValue))
                        result = roundedToVal;
                    else
                        result = roundedFromVal;
                    break;
                default:
                    throw new NotImplementedException(roundingLocation.ToString());
            }

            // Applies the sign saved at the start to the chosen rung.
            return sign * result;
        }
    }
}
