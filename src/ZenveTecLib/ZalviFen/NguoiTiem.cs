/*
 * Computes the next vaccination appointment for one person and vaccine code when the object is
 * built, storing the earliest date, an optional latest date and a completion flag that the three
 * read-only properties expose. A dose count of 0 goes to NgayHenChungNguaLanDau, which counts from
 * the birth date; any other count goes through a switch on the code whose rules use the count, the
 * last-dose date and for some codes today's date, so the same inputs can give different results on
 * different days. Dates are read with DateTime.Parse and written with ToShortDateString, both
 * using the current culture.
 */
using System;


namespace ZalviFen
{
    public class NguoiTiem
    {
     /// <summary>
     /// Earliest appointment as a short date string; it stays "" when no rule sets it, as for a
     /// completed series or an unknown code on the first-dose path, and becomes "?" for an unknown
     /// code on later doses.
     /// </summary>
     private   String ngayHenMin = "";
   /// <summary>
   /// Latest date of an appointment window; it is set only for hib on the first dose, hib counts
   /// below 3 before six months of age, vat dose 2 and vnnb dose 1, and otherwise stays "".
   /// </summary>
   private     String ngayHenMax = "";
  /// <summary>
  /// Set only on the later-dose path; no branch that sets it also sets a date, so a completed
  /// series always shows an empty earliest date.
  /// </summary>
  private      Boolean tiemDayDu = false;

  /// <summary>
  /// A birth date that cannot be parsed throws before any rule runs; the last-dose string is parsed
  /// only by branches that need it, so it is never read for a count of 0 or for bcg and thuydau.
  /// </summary>
  public NguoiTiem(String ngayThangNamSinh, String ngayTiemGanNhat, int lanTiemGanNhatLaThuMay, String tenVaccin)
        {
            DateTime ngaysinh = DateTime.Parse(ngayThangNamSinh);
            // Negative counts are not treated as a first dose; they fall into the switch and take
            // whichever branch their value reaches, such as the below-3 branch of dtc.
            if (lanTiemGanNhatLaThuMay == 0)//tiem lan dau
            {
                NgayHenChungNguaLanDau(DateTime.Parse(ngayThangNamSinh), tenVaccin);
            }
            else
            {
                #region
                // Codes are compared exactly and case-sensitively with the constants in
                // Const_VaccinName; anything else reaches the default branch.
                switch (tenVaccin)
                {
                    case Const_VaccinName.bcg://chi tiem co 1 lan
                        {
                            tiemDayDu = true;
                        }
                        break;
                    case Const_VaccinName.cum:
                        {
                            // A follow-up 28 days after dose 1 is set only while birth plus 8
                            // years still lies after today's date; from dose 2 on, or from the
                            // eighth birthday, the series counts as complete.
                            if (lanTiemGanNhatLaThuMay == 1)
                            {
                                DateTime d = ngaysinh.AddYears(8).Date;
                                if (d > DateTime.Now.Date)
                                    ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddDays(28).ToShortDateString();
                                else
                                    tiemDayDu = true;
                            }
                            else
                            {
                                tiemDayDu = true;
                            }

                        }
                        break;
                    case Const_VaccinName.dai:
                        {
                            // The gaps grow with each dose, 3, 4, 7 and 14 days, then one year
                            // after dose 5; a first dose on day 0 leads to appointments on days 3,
                            // 7, 14 and 28. Counts of 6 and above, and negative ones, get a
                            // five-year gap, so this code never sets the completion flag.
                            if (lanTiemGanNhatLaThuMay == 1)
                            {
                                ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddDays(3).ToShortDateString();
                            }
                            else
                                if (lanTiemGanNhatLaThuMay == 2)
                                {
                                    ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddDays(4).ToShortDateString();
                                }
                                else if (lanTiemGanNhatLaThuMay == 3)
                                {
                                    ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddDays(7).ToShortDateString();
                                }
                                else if (lanTiemGanNhatLaThuMay == 4)
                                {
                                    ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddDays(14).ToShortDateString();
                                }
                                else if (lanTiemGanNhatLaThuMay == 5)
                                {
                                    ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddYears(1).ToShortDateString();
                                }
                                else
                                {
                                    ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddYears(5).ToShortDateString();
                                }

                        }
                        break;
                    case Const_VaccinName.dtc:
                        {
                            // Doses 1 and 2 are followed a month later and dose 3 a year later,
                            // while doses 4 and 5 are timed from the birth date, five and ten
                            // years after it, not from the last dose; a count of 6 or more is
                            // complete.
                            if (lanTiemGanNhatLaThuMay < 3)
                            {
                                ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddMonths(1).ToShortDateString();
                            }
                            else if (lanTiemGanNhatLaThuMay == 3)
                            {
                                ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddYears(1).ToShortDateString();
                            }
                            else if (lanTiemGanNhatLaThuMay == 4)
                            {
                                ngayHenMin = DateTime.Parse(ngayThangNamSinh).AddYears(5).ToShortDateString();
                            }
                            else if (lanTiemGanNhatLaThuMay == 5)
                            {
                                ngayHenMin = DateTime.Parse(ngayThangNamSinh).AddYears(10).ToShortDateString();
                            }
                            else
                                tiemDayDu = true;
                        }
                        break;
                    case Const_VaccinName.hib:
                        {

                            // The branch depends on age today: before six months, counts 1 and 2
                            // get a window of one to two months and dose 3 a one-year gap; from
                            // six months up to and including the day birth plus twelve months
                            // equals today, dose 1 gets one month and dose 2 twelve months; past
                            // that, or at higher counts, the series is complete.
                            if (DateTime.Parse(ngayThangNamSinh).AddMonths(6).Date > DateTime.Now.Date)
                            {

                                if (lanTiemGanNhatLaThuMay < 3)//lan tiem cuoi co the 1,2
                                {
                                    ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddMonths(1).ToShortDateString();
                                    ngayHenMax = DateTime.Parse(ngayTiemGanNhat).AddMonths(2).ToShortDateString();
                                }
                                else if (lanTiemGanNhatLaThuMay == 3)
                                {
                                    ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddYears(1).ToShortDateString();
                                }
                                else
                                    tiemDayDu = true;

                            }
                            else
                            {
                                if (DateTime.Parse(ngayThangNamSinh).AddMonths(12).Date >= DateTime.Now.Date)
                                {
                                    if (lanTiemGanNhatLaThuMay == 1)
                                    {
                                        ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddMonths(1).ToShortDateString();
                                    }
                                    else if (lanTiemGanNhatLaThuMay == 2)
                                    {
                                        ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddMonths(12).ToShortDateString();
                                    }
                                    else
                                        tiemDayDu = true;

                                }
                                else
                                    tiemDayDu = true;

                            }
                        }
                        break;
                    case Const_VaccinName.nmcAC:
                        {
                            // Every later dose of this code, and of phecau and ta below, is
                            // followed three years on whatever the count, so the completion flag
                            // is never set for them.
                            ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddYears(3).ToShortDateString();
                        }
                        break;
                    case Const_VaccinName.phecau:
                        {
                            ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddYears(3).ToShortDateString();
                        }
                        break;
                    case Const_VaccinName.quaibi:
                        {
                            // This code and soi repeat every four years regardless of the count
                            // and never complete.
                            ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddYears(4).ToShortDateString();
                        }
                        break;
                    case Const_VaccinName.soi:
                        {
                            ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddYears(4).ToShortDateString();
                        }
                        break;
                    case Const_VaccinName.ta:
                        {

                            ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddYears(3).ToShortDateString();
                        }
                        break;
                    case Const_VaccinName.thhan:
                        {

                            // Only one follow-up exists, three years after dose 1; any other
                            // nonzero count is complete.
                            if (lanTiemGanNhatLaThuMay == 1)
                                ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddYears(3).ToShortDateString();
                            else
                                tiemDayDu = true;
                        }
                        break;
                    case Const_VaccinName.thuydau:
                        {
                            // Any recorded dose completes this code, the same outcome as bcg.
                            tiemDayDu = true;
                        }
                        break;
                    case Const_VaccinName.vat:
                        {
                            // Dose 1 is followed after one month, dose 2 by a window of six to
                            // twelve months, and doses 3 and 4 after twelve months each; from dose
                            // 5 on the series is complete.
                            if (lanTiemGanNhatLaThuMay == 1)
                            {
                                ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddMonths(1).ToShortDateString();

                            }
                            else if (lanTiemGanNhatLaThuMay == 2)
                            {
                                ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddMonths(6).ToShortDateString();
                                ngayHenMax = DateTime.Parse(ngayTiemGanNhat).AddMonths(12).ToShortDateString();
                            }
                            else if (lanTiemGanNhatLaThuMay == 3)
                            {
                                ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddMonths(12).ToShortDateString();

                            }
                            else if (lanTiemGanNhatLaThuMay == 4)
                            {
                                ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddMonths(12).ToShortDateString();

                            }
                            else
                                tiemDayDu = true;
                            // This break sits inside the braces, unlike the other cases, but still
                            // ends the switch section.
                            break;
                        }
                    case Const_VaccinName.viemganB:
                        {

                            // Doses 1 and 2 are each followed a month later; every other count,
                            // negatives included, gets a five-year gap, so this code never sets
                            // the completion flag.
                            if (lanTiemGanNhatLaThuMay == 1)
                            {
                                ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddMonths(1).ToShortDateString();


                            }
                            else if (lanTiemGanNhatLaThuMay == 2)
                            {
                                ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddMonths(1).ToShortDateString();
                            }
                            else
                                ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddYears(5).ToShortDateString();
                        }
                        break;
                    case Const_VaccinName.viemganA:
                        {
                            // One six-month follow-up after dose 1 and a five-year one after dose
                            // 2; from dose 3 on the series is complete.
                            if (lanTiemGanNhatLaThuMay == 1)
                            {
                                ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddMonths(6).ToShortDateString();
                            }
                            else if (lanTiemGanNhatLaThuMay == 2)
                            {
                                ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddYears(5).ToShortDateString();
                            }
                            else
                                tiemDayDu = true;
                        }
                        break;
                    case Const_VaccinName.vnnb:
                        {
                            // Dose 1 opens a window of 7 to 14 days; dose 2 is followed one year
                            // less seven days later, so a dose on the 20th is followed on the 13th
                            // of the same month a year on; other counts repeat every three years
                            // and never complete.
                            if (lanTiemGanNhatLaThuMay == 1)
                            {
                                ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddDays(7).ToShortDateString();
                                ngayHenMax = DateTime.Parse(ngayTiemGanNhat).AddDays(14).ToShortDateString();
                            }
                            else if (lanTiemGanNhatLaThuMay == 2)
                            {
                                ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddYears(1).AddDays(-7).ToShortDateString();
                            }
                            else
                                ngayHenMin = DateTime.Parse(ngayTiemGanNhat).AddYears(3).ToShortDateString();
                        }
                        break;
                    default:
                        // An unknown code yields "?" here, whereas the first-dose path leaves an
                        // unknown code at "".
                        ngayHenMin = "?";
                        break;
                }
                #endregion

            }
        }
        /// <summary>
        /// Hàm giúp xác định ngày tiêm mũi đầu tiên của các loại vaccin
        /// </summary>
        private void NgayHenChungNguaLanDau(DateTime ngaysinh, String tenvaccin)
        {
            // Each test is independent and a code matches at most one, so only the earliest date
            // is set from the birth date; an unknown code leaves it empty and this path never sets
            // the completion flag.
            if (tenvaccin == Const_VaccinName.bcg)
            {
                // bcg, viemganB and dai are all due on the birth date itself.
                ngayHenMin = ngaysinh.ToShortDateString();
            }
            if (tenvaccin == Const_VaccinName.viemganB)
            {
                ngayHenMin = ngaysinh.ToShortDateString();
            }
            if (tenvaccin == Const_VaccinName.viemganA)
            {
                // viemganA, vnnb, quaibi and thuydau all start twelve months after birth;
                // AddMonths clamps a birth on the 29th of February to the 28th a year later.
                ngayHenMin = ngaysinh.AddMonths(12).ToShortDateString();
            }
            if (tenvaccin == Const_VaccinName.dtc)
            {
                ngayHenMin = ngaysinh.AddDays(58).ToShortDateString();
            }
            if (tenvaccin == Const_VaccinName.soi)
            {
                ngayHenMin = ngaysinh.AddMonths(9).ToShortDateString();
            }
            if (tenvaccin == Const_VaccinName.thhan)
            {
                ngayHenMin = ngaysinh.AddMonths(25).ToShortDateString();
            }
            if (tenvaccin == Const_VaccinName.dai)
            {
                ngayHenMin = ngaysinh.ToShortDateString();
            }
            if (tenvaccin == Const_VaccinName.vat)
            {
                ngayHenMin = ngaysinh.AddYears(14).ToShortDateString();
            }
            if (tenvaccin == Const_VaccinName.nmcAC)
            {
                ngayHenMin = ngaysinh.AddMonths(19).ToShortDateString();
            }
            if (tenvaccin == Const_VaccinName.phecau)
            {
                ngayHenMin = ngaysinh.AddMonths(24).ToShortDateString();
            }
            if (tenvaccin == Const_VaccinName.hib)
            {
                // hib alone gets a window on its first dose, from two months to five years after
                // birth.
                ngayHenMin = ngaysinh.AddMonths(2).ToShortDateString();
                ngayHenMax = ngaysinh.AddYears(5).ToShortDateString();
            }
            if (tenvaccin == Const_VaccinName.ta)
            {
                ngayHenMin = ngaysinh.AddYears(3).ToShortDateString();
            }
            if (tenvaccin == Const_VaccinName.vnnb)
            {
                ngayHenMin = ngaysinh.AddMonths(12).ToShortDateString();
            }
            if (tenvaccin == Const_VaccinName.quaibi)
            {
                ngayHenMin = ngaysinh.AddMonths(12).ToShortDateString();
            }
            if (tenvaccin == Const_VaccinName.thuydau)
            {
                ngayHenMin = ngaysinh.AddMonths(12).ToShortDateString();
            }
            if (tenvaccin == Const_VaccinName.cum)
            {
                ngayHenMin = ngaysinh.AddMonths(6).ToShortDateString();
            }
        }

        /// <summary>
        /// The three properties only read the fields, so their values are fixed once the
        /// constructor returns.
        /// </summary>
        public String NgayHenMin
        {
            get { return ngayHenMin; }
        }
        public String NgayHenMax
        {
            get { return ngayHenMax; }
        }
        public Boolean TiemDayDu
        {
            get { return tiemDayDu; }
        }

    }
}
