/*
 * Static helpers with no shared state: day-of-month and weekday arithmetic, a calendar-month age
 * count, word capitalization and space collapsing, splitting a space-separated name into first
 * word, last word and the words between, and a weight check against per-month thresholds. The
 * three splitting methods first trim and pass the text through NghiemTrang with a nonzero count,
 * so single spaces separate the words and the space indices the regex finds mark word boundaries.
 * Kenh relies on SoThangTuoi for its month count, so any change to how SoThangTuoi counts moves
 * which threshold row applies.
 */
using System;
using System.Text.RegularExpressions;
namespace ZalviFen
{
    /** Thư viện các hàm toán học thời gian và ngày tháng
    */
    public class Function
    {
   
        /// <summary>
        /// Hàm tình số ngày của một tháng
        /// </summary>
        public static int LastDayOfMonth(DateTime date)
        {
            // Walks forward one day at a time from the given day until the month changes, keeping
            // the last day number seen; for the 10th of a 30-day month the loop visits days 11 to
            // 30 and returns 30, and for a date already on the last day the loop body never runs
            // and that day itself is returned.
            int LastDay = date.Day;
            int CurrentMonth = date.Month;
            for (DateTime d = date.AddDays(1);
            d.Month == CurrentMonth; d = d.AddDays(1))
            {
                LastDay = d.Day;
            }
            return LastDay;
        }
        /// <summary>
        /// Viết hoa chữ cái đầu tiên của từ
        /// </summary>
        public static String Proper(String text)
        {
            // The flag means the next character follows a space and must be uppercased; it starts
            // true so the first character is capitalized.
            bool flag = true;
            // A null text throws NullReferenceException here; runs of spaces inside the text are
            // kept, since only the leading and trailing ones are trimmed.
            text = text.Trim();
            // The added space is emitted first and removed again by the final Trim; it leaves the
            // flag true when the first real character arrives.
            text = " " + text;
            String result = "";
            foreach (char chr in text)
            {
                if (flag == true)
                {
                    // Casing follows the current culture through ToUpper and ToLower; for example
                    // "  hELLO wORLD " becomes "Hello World".
                    result += chr.ToString().ToUpper();
                }
                else
                {
                    result += chr.ToString().ToLower();
                }
                // Only the plain space character resets the flag, so a word after a tab or a
                // hyphen keeps a lowercase first letter.
                if (chr.ToString() == " ")
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            return result.Trim();
        }
        /// <summary>
        /// Hàm xóa khoảng trắng nếu có 2 khoảng trắng đồng thời thành 1 khoảng trắng
        /// </summary>
        public static String NghiemTrang(String text, int numspace)
        {
            // A zero count selects removal of every space; any other value, not only 1, selects
            // collapsing each pair of spaces into one.
            String oldstring = (numspace == 0) ? " " : "  ";
            String newstring = (numspace == 0) ? "" : " ";
            // The pattern is a literal space with no regex metacharacters, so the regex finds
            // exactly the text that Replace targets.
            Regex r = new Regex(oldstring);
            Match m = r.Match(text);

            // Replace only shrinks runs per pass, so the loop repeats until the pattern no longer
            // matches: four spaces become two, then one, and three become two, then one; in
            // removal mode the first pass already clears every space and the loop checks once
            // more.
            while (m.Success)
            {
                text = text.Replace(oldstring, newstring);
                m = r.Match(text);
            }
            // The result is trimmed as well, so "  a   b " with a nonzero count returns "a b".
            return text.Trim();
        }
        /// <summary>
        /// Tách lấy họ của chuỗi. hàm sẽ lấy ký tự đầu tiên vào kết quả. Ví dụ 1:
        /// a b c d -> a
        /// 2: a b -> a
        /// 3 a -> a
        /// </summary>
        public static String TachHo(String text)
        {
            text = text.Trim();
            // Trimming then collapsing leaves single spaces between words and none at the ends, so
            // the first space found marks the end of the first word.
            text = NghiemTrang(text, 1);
            int first = 0;
            int last = 0;
            MatchCollection mc;
            Regex regex = new Regex(" ");
            mc = regex.Matches(text);
            // With no space the text is one word or empty and is returned whole, so "aa" gives
            // "aa" and "" gives "".
            if (mc.Count > 0)
            {
                int length = mc.Count;
                first = mc[0].Index;
                last = mc[length - 1].Index;
                // For "aa bb cc" the first space is at index 2, so the substring of length 2 gives
                // "aa".
                text = text.Substring(0, first);
            }

            return text;
        }
        /// <summary>
        /// Hàm tách lấy tên của một từ. Nếu chi có một trừ thì lấy luôn từ đó làm tên
        /// </summary>
        public static String TachTen(String text)
        {
            text = text.Trim();
            // The same normalization as in TachHo guarantees that the text after the last space is
            // exactly the final word.
            text = NghiemTrang(text, 1);
            int first = 0;
            int last = 0;
            MatchCollection mc;
            Regex regex = new Regex(" ");
            mc = regex.Matches(text);
            if (mc.Count > 0)
            {
                int length = mc.Count;
                first = mc[0].Index;
                last = mc[length - 1].Index;
                // For "aa bb cc" the last space is at index 5 and the substring from 6 gives "cc";
                // a single word has no space and is returned itself.
                text = text.Substring(last + 1);
            }


            return text;
        }
        /// <summary>
        /// Hàm này tách lớp đệm. Ví dụ nếu tên gồm nhiều từ a b c thì
        /// lớp đệm ở đây là: b
        /// </summary>
        public static String TachChuLot(String text)
        {
            text = text.Trim();
            // Normalizing first matters here because the middle part is cut between the first and
            // last space, and doubled spaces would shift both positions.
            text = NghiemTrang(text, 1);
            int first = 0;
            int last = 0;
            MatchCollection mc;
            Regex regex = new Regex(" ");
            mc = regex.Matches(text);
            // With two words the first and last space coincide and the length below is zero, so
            // "aa bb" gives ""; with one word nothing matches and, unlike the two-word case, the
            // word itself is returned.
            if (mc.Count > 0)
            {
                int length = mc.Count;
                first = mc[0].Index;
                last = mc[length - 1].Index;
                // The length is the distance between the first and last space, so the substring
                // starts at the first space and stops before the last; for "aa bb cc dd" the
                // spaces sit at 2, 5 and 8, giving " bb cc", which the final Trim turns into "bb
                // cc".
                int doDaiChuLot = last - first;
                text = text.Substring(first, doDaiChuLot);

            }


            return text.Trim();
        }
        /// <summary>
        /// Hàm tính số tháng tuổi tả nhi khoa Việt Nam
        /// </summary>
        public static int SoThangTuoi(DateTime ngayThangNamSinh, DateTime ngayThangNamHienHanh)
        {
            // The count starts at 1, so a birth in the same calendar month as the reference date
            // yields 1.
            int i = 1;
            // A birth later than the reference, compared with the time of day included, returns -1
            // because the loop below then never runs.
            if (ngayThangNamSinh > ngayThangNamHienHanh)
                i = -1;
            // Each pass steps the birth date one month forward; every step that lands in an
            // earlier calendar month than the reference adds 1, and the step landing in the
            // reference month adds nothing, so the result is the calendar-month difference plus
            // one whatever the days. Born on the 15th and measured on the 10th two months later,
            // the passes raise the count to 2 and 3 and then stop, returning 3; measured on the
            // 20th it is also 3.
            while (ngayThangNamSinh <= ngayThangNamHienHanh)
            {
                if (ngayThangNamSinh.Month != ngayThangNamHienHanh.Month || ngayThangNamSinh.Year != ngayThangNamHienHanh.Year)
                    i = i + 1;
                // Date drops the time of day after the first step, and AddMonths clamps to the
                // month's last day, so a birth on the 31st continues from the 28th or 30th; each
                // step still lands in the following calendar month, which keeps the count exact.
                ngayThangNamSinh = ngayThangNamSinh.Date.AddMonths(1);
            }

            return i;
        }

        /// <summary>
        /// Maps the weekday to 0 for Sunday through 6 for Saturday by comparing enum names, which
        /// do not depend on culture; the starting 9 would survive only if no name matched, which no
        /// DayOfWeek value allows, so the result equals the enum's own numeric value.
        /// </summary>
        public static int NgayTrongTuan(DateTime date)
        {
            int indate = 9;
            if (date.DayOfWeek.ToString() == "Sunday")
                indate = 0;
            if (date.DayOfWeek.ToString() == "Monday")
                indate = 1;
            if (date.DayOfWeek.ToString() == "Tuesday")
                indate = 2;
            if (date.DayOfWeek.ToString() == "Wednesday")
                indate = 3;
            if (date.DayOfWeek.ToString() == "Thursday")
                indate = 4;
            if (date.DayOfWeek.ToString() == "Friday")
                indate = 5;
            if (date.DayOfWeek.ToString() == "Saturday")
                indate = 6;
            return indate;
        }

  /// <summary>
        /// Hàm tình độ suy dinh dưỡng theo các kênh
        /// </summary>
        /// <param name="phaiNam">sex = male</param>
        /// <param name="sinh">ngay sinh</param>
        /// <param name="ngaycan">ngay can</param>
        /// <param name="can">can nang</param>
        public static String Kenh(Boolean phaiNam, DateTime sinh, DateTime ngaycan, Double can)
        {

            // The result is "A" unless the threshold row for the child's month count and sex is
            // undercut, which gives "B"; "?" marks a count beyond the 60-month table.
            String top = "A";
            // The month count comes from SoThangTuoi, so it is the calendar-month difference plus
            // one: a child weighed in its birth month falls in row 1, and a weigh date before the
            // birth gives -1, which matches no row and leaves "A".
            int thangTuoi = SoThangTuoi(sinh, ngaycan);
            if (thangTuoi > 60)
            {
                top = "?";
                return top;
            }
            // Each row compares strictly, so a weight exactly at the threshold stays "A"; a month
            // count matches at most one row, which makes the order of the rows irrelevant. For a
            // boy in row 12, 8.0 kg gives "B" and 8.1 kg gives "A". The thresholds rise with every
            // row in both tables.
            if (phaiNam == true)
            {
                // Row 1 is the lowest count SoThangTuoi returns for a birth on or before the weigh
                // date, so there is no row for 0.
                if (thangTuoi == 1 && can < 2.9)
                {
                    top = "B";
                }
                if (thangTuoi == 2 && can < 3.5)
                {
                    top = "B";
                }
                if (thangTuoi == 3 && can < 4.1)
                {
                    top = "B";
                }
                if (thangTuoi == 4 && can < 4.7)
                {
                    top = "B";
                }
                if (thangTuoi == 5 && can < 5.3)
                {
                    top = "B";
                }
                if (thangTuoi == 6 && can < 5.9)
                {
                    top = "B";
                }
                if (thangTuoi == 7 && can < 6.4)
                {
                    top = "B";
                }
                if (thangTuoi == 8 && can < 6.9)
                {
                    top = "B";
                }
                if (thangTuoi == 9 && can < 7.2)
                {
                    top = "B";
                }
                if (thangTuoi == 10 && can < 7.6)
                {
                    top = "B";
                }

                if (thangTuoi == 11 && can < 7.9)
                {
                    top = "B";
                }
                if (thangTuoi == 12 && can < 8.1)
                {
                    top = "B";
                }

                if (thangTuoi == 13 && can < 8.3)
                {
                    top = "B";
                }
                if (thangTuoi == 14 && can < 8.5)
                {
                    top = "B";
                }
                if (thangTuoi == 15 && can < 8.7)
                {
                    top = "B";
                }
                if (thangTuoi == 16 && can < 8.8)
                {
                    top = "B";
                }

                if (thangTuoi == 17 && can < 9.0)
                {
                    top = "B";
                }
                if (thangTuoi == 18 && can < 9.1)
                {
                    top = "B";
                }
                if (thangTuoi == 19 && can < 9.2)
                {
                    top = "B";
                }
                if (thangTuoi == 20 && can < 9.4)
                {
                    top = "B";
                }

                if (thangTuoi == 21 && can < 9.5)
                {
                    top = "B";
                }
                if (thangTuoi == 22 && can < 9.7)
                {
                    top = "B";
                }

                if (thangTuoi == 23 && can < 9.8)
                {
                    top = "B";
                }
                if (thangTuoi == 24 && can < 9.9)
                {
                    top = "B";
                }
                if (thangTuoi == 25 && can < 10.1)
                {
                    top = "B";
                }
                if (thangTuoi == 26 && can < 10.2)
                {
                    top = "B";
                }

                if (thangTuoi == 27 && can < 10.3)
                {
                    top = "B";
                }
                if (thangTuoi == 28 && can < 10.5)
                {
                    top = "B";
                }
                if (thangTuoi == 29 && can < 10.6)
                {
                    top = "B";
                }
                if (thangTuoi == 30 && can < 10.8)
                {
                    top = "B";
                }

                if (thangTuoi == 31 && can < 10.9)
                {
                    top = "B";
                }
                if (thangTuoi == 32 && can < 11.0)
                {
                    top = "B";
                }
                if (thangTuoi == 33 && can < 11.2)
                {
                    top = "B";
                }
                if (thangTuoi == 34 && can < 11.3)
                {
                    top = "B";
                }

                if (thangTuoi == 35 && can < 11.4)
                {
                    top = "B";
                }
                if (thangTuoi == 36 && can < 11.6)
                {
                    top = "B";
                }
                if (thangTuoi == 37 && can < 11.65)
                {
                    top = "B";
                }
                if (thangTuoi == 38 && can < 11.7)
                {
                    top = "B";
                }

                if (thangTuoi == 39 && can < 11.8)
                {
                    top = "B";
                }
                if (thangTuoi == 40 && can < 11.9)
                {
                    top = "B";
                }
                if (thangTuoi == 41 && can < 12.0)
                {
                    top = "B";
                }
                if (thangTuoi == 42 && can < 12.1)
                {
                    top = "B";
                }
                if (thangTuoi == 43 && can < 12.3)
                {
                    top = "B";
                }
                if (thangTuoi == 44 && can < 12.4)
                {
                    top = "B";
                }
                if (thangTuoi == 45 && can < 12.5)
                {
                    top = "B";
                }
                if (thangTuoi == 46 && can < 12.6)
                {
                    top = "B";
                }
                if (thangTuoi == 47 && can < 12.8)
                {
                    top = "B";
                }
                if (thangTuoi == 48 && can < 12.9)
                {
                    top = "B";
                }
                if (thangTuoi == 49 && can < 13.0)
                {
                    top = "B";
                }
                if (thangTuoi == 50 && can < 13.1)
                {
                    top = "B";
                }
                if (thangTuoi == 51 && can < 13.3)
                {
                    top = "B";
                }
                if (thangTuoi == 52 && can < 13.4)
                {
                    top = "B";
                }
                if (thangTuoi == 53 && can < 13.5)
                {
                    top = "B";
                }
                if (thangTuoi == 54 && can < 13.7)
                {
                    top = "B";
                }
                if (thangTuoi == 55 && can < 13.8)
                {
                    top = "B";
                }
                if (thangTuoi == 56 && can < 13.9)
                {
                    top = "B";
                }
                if (thangTuoi == 57 && can < 14.0)
                {
                    top = "B";
                }
                if (thangTuoi == 58 && can < 14.2)
                {
                    top = "B";
                }
                if (thangTuoi == 59 && can < 14.3)
                {
                    top = "B";
                }
                // Row 60 is the last one; counts above 60 have already returned "?" before this
                // block.
                if (thangTuoi == 60 && can < 14.4)
                {
                    top = "B";
                }


            }

            // Because phaiNam is a bool, this block and the boys' block never both run; every
            // girls' threshold lies below the boys' one for the same row, for example 2.8 against
            // 2.9 in row 1 and 13.8 against 14.4 in row 60.
            if (phaiNam == false)
            {
                if (thangTuoi == 1 && can < 2.8)
                {
                    top = "B";
                }
                if (thangTuoi == 2 && can < 3.3)
                {
                    top = "B";
                }
                if (thangTuoi == 3 && can < 3.9)
                {
                    top = "B";
                }
                if (thangTuoi == 4 && can < 4.5)
                {
                    top = "B";
                }
                if (thangTuoi == 5 && can < 5.0)
                {
                    top = "B";
                }
                if (thangTuoi == 6 && can < 5.5)
                {
                    top = "B";
                }
                if (thangTuoi == 7 && can < 5.9)
                {
                    top = "B";
                }
                if (thangTuoi == 8 && can < 6.3)
                {
                    top = "B";
                }
                if (thangTuoi == 9 && can < 6.6)
                {
                    top = "B";
                }
                if (thangTuoi == 10 && can < 6.9)
                {
                    top = "B";
                }

                if (thangTuoi == 11 && can < 7.2)
                {
                    top = "B";
                }
                if (thangTuoi == 12 && can < 7.4)
                {
                    top = "B";
                }

                if (thangTuoi == 13 && can < 7.6)
                {
                    top = "B";
                }
                if (thangTuoi == 14 && can < 7.8)
                {
                    top = "B";
                }
                if (thangTuoi == 15 && can < 8.0)
                {
                    top = "B";
                }
                if (thangTuoi == 16 && can < 8.2)
                {
                    top = "B";
                }

                if (thangTuoi == 17 && can < 8.3)
                {
                    top = "B";
                }
                if (thangTuoi == 18 && can < 8.5)
                {
                    top = "B";
                }
                if (thangTuoi == 19 && can < 8.6)
                {
                    top = "B";
                }
                if (thangTuoi == 20 && can < 8.8)
                {
                    top = "B";
                }

                if (thangTuoi == 21 && can < 9.0)
                {
                    top = "B";
                }
                if (thangTuoi == 22 && can < 9.1)
                {
                    top = "B";
                }

                if (thangTuoi == 23 && can < 9.3)
                {
                    top = "B";
                }
                if (thangTuoi == 24 && can < 9.4)
                {
                    top = "B";
                }
                if (thangTuoi == 25 && can < 9.6)
                {
                    top = "B";
                }
                if (thangTuoi == 26 && can < 9.7)
                {
                    top = "B";
                }

                if (thangTuoi == 27 && can < 9.9)
                {
                    top = "B";
                }
                if (thangTuoi == 28 && can < 10.1)
                {
                    top = "B";
                }
                if (thangTuoi == 29 && can < 10.2)
                {
                    top = "B";
                }
                if (thangTuoi == 30 && can < 10.3)
                {
                    top = "B";
                }

                if (thangTuoi == 31 && can < 10.5)
                {
                    top = "B";
                }
                if (thangTuoi == 32 && can < 10.6)
                {
                    top = "B";
                }
                if (thangTuoi == 33 && can < 10.7)
                {
                    top = "B";
                }
                if (thangTuoi == 34 && can < 10.9)
                {
                    top = "B";
                }

                if (thangTuoi == 35 && can < 11.0)
                {
                    top = "B";
                }
                if (thangTuoi == 36 && can < 11.1)
                {
                    top = "B";
                }
                if (thangTuoi == 37 && can < 11.3)
                {
                    top = "B";
                }
                if (thangTuoi == 38 && can < 11.4)
                {
                    top = "B";
                }

                if (thangTuoi == 39 && can < 11.5)
                {
                    top = "B";
                }
                if (thangTuoi == 40 && can < 11.6)
                {
                    top = "B";
                }
                if (thangTuoi == 41 && can < 11.8)
                {
                    top = "B";
                }
                if (thangTuoi == 42 && can < 11.9)
                {
                    top = "B";
                }
                if (thangTuoi == 43 && can < 12.0)
                {
                    top = "B";
                }
                if (thangTuoi == 44 && can < 12.1)
                {
                    top = "B";
                }
                if (thangTuoi == 45 && can < 12.2)
                {
                    top = "B";
                }
                if (thangTuoi == 46 && can < 12.3)
                {
                    top = "B";
                }
                if (thangTuoi == 47 && can < 12.4)
                {
                    top = "B";
                }
                if (thangTuoi == 48 && can < 12.6)
                {
                    top = "B";
                }
                if (thangTuoi == 49 && can < 12.7)
                {
                    top = "B";
                }
                if (thangTuoi == 50 && can < 12.8)
                {
                    top = "B";
                }
                if (thangTuoi == 51 && can < 12.9)
                {
                    top = "B";
                }
                if (thangTuoi == 52 && can < 13.0)
                {
                    top = "B";
                }
                if (thangTuoi == 53 && can < 13.1)
                {
                    top = "B";
                }
                if (thangTuoi == 54 && can < 13.2)
                {
                    top = "B";
                }
                if (thangTuoi == 55 && can < 13.3)
                {
                    top = "B";
                }
                if (thangTuoi == 56 && can < 13.4)
                {
                    top = "B";
                }
                if (thangTuoi == 57 && can < 13.5)
                {
                    top = "B";
                }
                if (thangTuoi == 58 && can < 13.6)
                {
                    top = "B";
                }
                if (thangTuoi == 59 && can < 13.7)
                {
                    top = "B";
                }
                if (thangTuoi == 60 && can < 13.8)
                {
                    top = "B";
                }
            }
            // "A" comes back for any count from 1 to 60 whose row was not undercut and for counts
            // below 1.
            return top;
        }
    }
}
