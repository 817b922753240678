// The correlation matrix of material properties: the random variables (one per material and
// property), the correlation entries between pairs of them, and the coefficient table built
// from those entries.
using System.Runtime.InteropServices;

/// <summary>One random variable: the material and property it samples.</summary>
internal partial struct CORR_STATS_VAR
{
    internal int Material;
    internal int Property;
}

/// <summary>A correlation between two variables, each named by material and property.</summary>
internal partial struct CORRELATION_ENTRY
{
    internal int Material1;
    internal int Property1;
    internal int Material2;
    internal int Property2;
    internal double Coefficient;
}

internal unsafe partial struct CorrelationMatrix
{
    internal std.MaterialSet Materials;
    internal std.StatsVector Variables;
    internal std.EntryVector Entries;
    /// <summary>The Order x Order coefficient table, row by row; built by PrepareCorrelationMatrix.</summary>
    internal double* Coefficients;
    internal int Order;
}

internal unsafe partial class Module1
{
    /// <summary>The index of the material's property in the variable list, -1 when absent.</summary>
    internal static int FindVariableIndex(CorrelationMatrix* matrix, int material, int property)
    {
        int count = (int)VectorCount(&matrix->Variables, 72);
        for (int i = 0; i < count; i++)
        {
            CORR_STATS_VAR* variable = GetCorrStatsVarAt(&matrix->Variables, (ulong)i);
            if (variable->Material == material && variable->Property == property)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>True when an entry correlates variables i and j, in either order, with a non-zero coefficient.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreCorrelated(CorrelationMatrix* matrix, int i, int j)
    {
        ulong count = VectorCount(&matrix->Entries, 24);
        for (ulong k = 0; k < count; k++)
        {
            CORRELATION_ENTRY* entry = EntryAt(&matrix->Entries, k);
            int first = FindVariableIndex(matrix, entry->Material1, entry->Property1);
            int second = FindVariableIndex(matrix, entry->Material2, entry->Property2);
            if (((first == i && second == j) || (first == j && second == i)) && entry->Coefficient != 0.0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Builds the symmetric coefficient table of the variables: 1 on the diagonal, each entry's
    /// coefficient at its pair of variables, 0 elsewhere. Entries naming an unknown variable are skipped.
    /// </summary>
    internal static void PrepareCorrelationMatrix(CorrelationMatrix* matrix)
    {
        int n = (int)VectorCount(&matrix->Variables, 72);
        free(matrix->Coefficients);
        matrix->Coefficients = (double*)calloc((ulong)(n * n), 8);
        matrix->Order = n;
        for (int i = 0; i < n; i++)
        {
            matrix->Coefficients[i * n + i] = 1.0;
        }
        ulong count = VectorCount(&matrix->Entries, 24);
        for (ulong k = 0; k < count; k++)
        {
            CORRELATION_ENTRY* entry = EntryAt(&matrix->Entries, k);
            int a = FindVariableIndex(matrix, entry->Material1, entry->Property1);
            int b = FindVariableIndex(matrix, entry->Material2, entry->Property2);
            if (a != -1 && b != -1 && a != b)
            {
                matrix->Coefficients[a * n + b] = entry->Coefficient;
                matrix->Coefficients[b * n + a] = entry->Coefficient;
            }
        }
    }

    /// <summary>
    /// True when every coefficient of the prepared table lies in [-1, 1] and the table is positive
    /// definite (its Cholesky factorisation has only positive pivots).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CheckCorrelationMatrix(CorrelationMatrix* matrix)
    {
        int n = matrix->Order;
        double* c = matrix->Coefficients;
        for (int i = 0; i < n * n; i++)
        {
            if (c[i] < -1.0 || c[i] > 1.0)
            {
                return false;
            }
        }
        double* lower = (double*)calloc((ulong)(n * n), 8);
        bool definite = true;
        for (int j = 0; j < n && definite; j++)
        {
            for (int i = j; i < n; i++)
            {
                double sum = c[i * n + j];
                for (int k = 0; k < j; k++)
                {
                    sum -= lower[i * n + k] * lower[j * n + k];
                }
                if (i == j)
                {
                    if (sum <= 0.0)
                    {
                        definite = false;
                        break;
                    }
                    lower[j * n + j] = System.Math.Sqrt(sum);
                }
                else
                {
                    lower[i * n + j] = sum / lower[j * n + j];
                }
            }
        }
        free(lower);
        return definite;
    }
}
