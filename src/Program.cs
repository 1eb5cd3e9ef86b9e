/*
 * Reads matrix dimensions and elements from the console, prints the matrix as a table, then for
 * each row reports either that it has no negative elements or the sum of the whole row. Every
 * input goes through parse, which asks again after bad input and ends the process after five
 * failures.
 */
using System;

namespace ConsoleApplication1
{
    class Program
    {

        /// <summary>
        /// attempt starts at 1, so the fifth failed entry makes it 6, which runs the three-second
        /// countdown and Environment.Exit(0) instead of another loop.
        /// </summary>
        private static double parse(string message)
        {

            Console.Write(message);
            double attempt = 1;
            double value = 1;
            bool accepted = false;

                do
                {
                    try
                    {
                        accepted = true;
                        value = Double.Parse(Console.ReadLine());
                        int whole = (int)value;
                        // For 2.5, whole is 2 and 2 / 2.5 is 0.8, so the value is rejected, as are
                        // 0 and negatives; the check only throws when a prompt was given, so
                        // matrix elements may be any double.
                        if ((whole / value != 1) || (whole == 0) || (value < 0))
                        {
                            if (message != "")
                            {
                                throw new FormatException();
                            }
                        }
                    }
                    catch
                    {
                        Console.ForegroundColor = ConsoleColor.Red;
                        Console.Beep(300, 600);
                        Console.WriteLine("Введённые данные неверны, повторите попытку");
                        Console.ForegroundColor = ConsoleColor.Gray;
                        Console.Write(message);
                        accepted = false;
                        attempt = attempt + 1;
                        if (attempt > 5)
                        {
                            for (int i = 3; i > 0; i--)
                            {
                                Console.Clear();
                                Console.ForegroundColor = ConsoleColor.Red;
                                Console.WriteLine("Программа закроется через {0} с.  ", i);
                                System.Threading.Thread.Sleep(1000);
                            }
                            Console.Clear();
                            Console.ForegroundColor = ConsoleColor.Gray;
                            Environment.Exit(0);
                        }
                    }
                    Console.ForegroundColor = ConsoleColor.Gray;
                } while ((accepted == false) && (attempt <= 5));

            return value;

        }
        static void Main(string[] args)
        {
            // parse only returns positive whole numbers here, so n is at least 1, which the index
            // j - 1 in the row scan below relies on.
            byte m = (byte)parse("Введите количество строк\nm = ");
            byte n = (byte)parse("Введите количество столбцов\nn = ");
            double[,] mas = new double[m, n];


            for (byte i = 0; i < m; i++)
            {
                for (byte j = 0; j < n; j++)
                {
                    Console.WriteLine("Введите элемент массива на пересечении {0} строки и {1} столбца", i + 1, j + 1);
                    mas[i, j] = parse("");
                }
            }

            //вывод таблицы на экран

            for (int i = 0; i < m; i++)
            {
                // Together with the line break WriteLine adds, this leaves a blank line before
                // each row.
                Console.WriteLine("\n");
                for (int j = 0; j < n; j++)
                {
                    Console.Write(String.Format("{0,8:f2}", mas[i, j]));
                }
            }

            //решение
            for (int i = 0; i < m; i++)
            {
                int j = 0;
                // Stops j at the first negative element of row i, or at n if the row has none.
                for (; (j < n) && (mas[i, j] >= 0); j++) ;
                // For row [1, -2, 3] the scan stops at j = 1, so the else branch sums the whole
                // row to 2.
                if ((j == n) && (mas[i, j - 1] >= 0))
                {
                    Console.WriteLine("\nВ строке {0} нет отрицателных элементов", i + 1);
                }
                else
                {
                    double sum = 0;
                    for (j = 0; j < n; j++)
                    {
                        sum += mas[i, j];
                    }
                    Console.WriteLine("\nСумма элементов {0} сроки равна {1}", i + 1, sum);
                }
            }
        }
    }
}
