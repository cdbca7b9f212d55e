/*
 * Parses eight command-line arguments that describe one child. It prints the normalized name split
 * into its parts, the age in months, the Kenh result and the next vaccine appointment window from
 * NguoiTiem. With fewer than eight arguments it writes a usage line to standard error and returns
 * 1; otherwise it returns 0.
 */
using System;
using System.Globalization;

namespace ZalviFen.Example
{
    /** Ví dụ: gọi thư viện ZalviFen cho một trẻ
    */
    public class Program
    {
        public static int Main(String[] args)
        {
            if (args.Length < 8)
            {
                Console.Error.WriteLine("usage: ZalviFen.Example \"ho ten\" nam|nu ngaysinh ngaycan cannang mavaccin ngaytiemgannhat lantiem(0 = chua tiem)");
                return 1;
            }
            String hoTen = Function.Proper(args[0]);
            // DateTime.Parse without a provider uses the current culture, so date arguments must
            // match the machine's format.
            DateTime sinh = DateTime.Parse(args[2]);
            DateTime ngayCan = DateTime.Parse(args[3]);
            // Invariant culture makes a weight such as "4.1" parse with a dot decimal point on any
            // machine.
            Double can = Double.Parse(args[4], CultureInfo.InvariantCulture);
            // NguoiTiem takes birth date, last-dose date, dose count and vaccine code, so args[6]
            // and args[5] are passed in reverse of their command-line order.
            NguoiTiem tiem = new NguoiTiem(args[2], args[6], int.Parse(args[7]), args[5]);

            Console.WriteLine("Ho ten: " + hoTen);
            Console.WriteLine("Ho: " + Function.TachHo(hoTen) + " | Chu lot: " + Function.TachChuLot(hoTen) + " | Ten: " + Function.TachTen(hoTen));
            Console.WriteLine("So thang tuoi: " + Function.SoThangTuoi(sinh, ngayCan));
            // Only the exact string "nam" passes true; any other value, including "Nam", passes
            // false.
            Console.WriteLine("Kenh: " + Function.Kenh(args[1] == "nam", sinh, ngayCan, can));
            Console.WriteLine("Vaccin " + args[5] + ": hen tu " + tiem.NgayHenMin + " den " + tiem.NgayHenMax + ", tiem day du: " + tiem.TiemDayDu);
            return 0;
        }
    }
}
