/*
 * Fills an array with random values and times two passes over it with Environment.TickCount,
 * printing each elapsed time in milliseconds. The sequential pass runs Sinus over about the first
 * half of the array, 100 times. The parallel pass runs 100 Parallel.For loops over indices 0 to
 * 99, and each loop requests a stop once index 5 runs.
 */
using System;
using System.Threading.Tasks;

class Program
{
    static void Main(string[] args)
    {

        System.Console.WriteLine("Hello, World!");


        int iterations = 10000;

        Random r = new Random();
        double[] tablica = new double[iterations];

        for (int i = 0; i < tablica.Length; i++)
            tablica[i] = r.NextDouble();



        int repetitions = 100;
        double[] wynik = new double[tablica.Length];

        int start, stop;


        start = System.Environment.TickCount;

        for (int repetition = 0; repetition < repetitions; repetition++)
        {
            for (int i = 0; i < tablica.Length; i++)
            {
                wynik[i] = Sinus(tablica[i]);
                // With 10000 elements the test first holds at i = 5001, after that result is
                // stored, so indices 0 to 5001 are filled.
                if (i > tablica.Length / 2)
                {
                    break;
                }
            }
        }


        stop = System.Environment.TickCount;
        System.Console.WriteLine($"Obliczenia sekwencyjne trwały {stop - start}");


        start = System.Environment.TickCount;


        for (int repetition = 0; repetition < repetitions; repetition++)

            Parallel.For(0, 100, (i, pls)
                 => {
                     System.Console.WriteLine(i);

                     if (i == 5)
                     {
                         System.Console.WriteLine("break");
                         // Stop only halts scheduling; iterations already running continue, so the
                         // IsStopped check lets them return early.
                         pls.Stop();
                     }

                     if (pls.IsStopped)
                     {
                         return;
                     }

                     // Only odd indices are computed, and the result is discarded.
                     if (i % 2 != 0)
                         Sinus(tablica[i]);

                 }
                );


        stop = System.Environment.TickCount;
        System.Console.WriteLine($"Obliczenia równoległe trwały {stop - start}");
    }

    internal static double Sinus(double argument)
    {
        for (int i = 0; i < 10; i++)
        {
            // NextDouble inputs lie in [0, 1), within Asin's [-π/2, π/2] range, so each step
            // returns about the same value.
            argument = Math.Asin(Math.Sin(argument));
        }
        return argument;
    }
}
