/*
 * Solves a weighted set cover by branch and bound over 56-byte nodes that are read through raw
 * byte offsets. The node fields are: 0 holds the float cost so far, 4 the count of uncovered rows,
 * 8 the chosen-column flags, 16 the deleted-column flags, 32 the next-node link, 40 the reduced
 * costs, and 48 the covered-row flags. Main reads the input into the globals Costo and Matrice,
 * builds a zeroed root and calls Search. It then prints the best cover, or "No cover".
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct TBrenchStruct
{
}

internal struct _iobuf
{
}

internal struct _LARGE_INTEGER
{
}

internal partial class Module
{
	public static int NumRow;
	public static int NumCol;
	public unsafe static float* Costo;
	public unsafe static int* Matrice;

	[DllImport("libc")]
	public static extern unsafe void* calloc(uint p0, uint p1);

	/// <summary>
	/// For each column, counts the uncovered rows it hits and stores cost per row. For example,
	/// cost 6 over 3 rows gives 2. Deleted or useless columns get the sentinel 1e+08 before findCol
	/// chooses among the values.
	/// </summary>
	public unsafe static int getCol(TBrenchStruct* node)
	{
		int i, k, n;
		int* DeletedCol = *(int**)((byte*)node + 16);
		int* Coperte = *(int**)((byte*)node + 48);
		float* CostoRidotto = *(float**)((byte*)node + 40);
		for (k = 0; k < NumCol; k++)
		{
			n = 0;
			for (i = 0; i < NumRow; i++)
			{
				if (Coperte[i] == 0 && Matrice[i * NumCol + k] == 1)
				{
					n++;
				}
			}
			CostoRidotto[k] = (n == 0 || DeletedCol[k] == 1) ? 1e+08f : Costo[k] / n;
		}
		return findCol(CostoRidotto, DeletedCol, NumCol);
	}

	public unsafe static int MakeSon(TBrenchStruct** tree, TBrenchStruct* node, TBrenchStruct** best, TBrenchStruct** last, int* MaxLung, int k)
	{
		int i, n, offset, take;
		int* copy;
		TBrenchStruct* son;
		// Prunes any node whose cost already matches or exceeds the best cover found.
		if (*best != null && *(float*)node >= *(float*)*best)
		{
			return 1;
		}
		// No rows are left uncovered, so this is a complete cover. Its column array moves into
		// best, and the node's pointer is nulled so only best owns it.
		if (*(int*)((byte*)node + 4) == 0)
		{
			if (*best == null)
			{
				*best = (TBrenchStruct*)calloc(1u, 56u);
				if (*best == null)
				{
					return 0;
				}
			}
			free(*(void**)((byte*)*best + 8));
			*(float*)*best = *(float*)node;
			*(int**)((byte*)*best + 8) = *(int**)((byte*)node + 8);
			*(int**)((byte*)node + 8) = null;
			return 1;
		}
		if ((*(float**)((byte*)node + 40))[k] >= 1e+08f)
		{
			return 1;
		}
		// Builds two children, the first taking column k and the second excluding it. Returns 0 if
		// any allocation fails.
		for (take = 1; take >= 0; take--)
		{
			son = (TBrenchStruct*)malloc(56u);
			if (son == null)
			{
				return 0;
			}
			*son = *node;
			// Deep-copies the arrays at offsets 8, 16, 40 and 48, sizing the one at 48 by NumRow.
			// Offsets 24 and 32 keep the values from the struct copy.
			for (offset = 8; offset <= 48; offset += 8)
			{
				if (offset != 24 && offset != 32)
				{
					n = (offset == 48) ? NumRow : NumCol;
					copy = (int*)malloc((uint)(n << 2));
					if (copy == null)
					{
						return 0;
					}
					for (i = 0; i < n; i++)
					{
						copy[i] = (*(int**)((byte*)node + offset))[i];
					}
					*(int**)((byte*)son + offset) = copy;
				}
			}
			if (take == 1)
			{
				*(float*)son = *(float*)son + Costo[k];
				(*(int**)((byte*)son + 8))[k] = 1;
				// Each row that column k newly covers is marked, and the uncovered count drops by
				// one.
				for (i = 0; i < NumRow; i++)
				{
					if (Matrice[i * NumCol + k] == 1 && (*(int**)((byte*)son + 48))[i] == 0)
					{
						(*(int**)((byte*)son + 48))[i] = 1;
						*(int*)((byte*)son + 4) = *(int*)((byte*)son + 4) - 1;
					}
				}
			}
			(*(int**)((byte*)son + 16))[k] = 1;
			if (*tree == null)
			{
				*tree = son;
			}
			else
			{
				*(TBrenchStruct**)((byte*)*last + 32) = son;
			}
			*last = son;
		}
		// MaxLung records the longest list length seen.
		n = (int)Lunghezza_lista(*tree);
		if (n > *MaxLung)
		{
			*MaxLung = n;
		}
		return 1;
	}

	/// <summary>
	/// Skips non-digits until a digit or end of input (-1). It reads no sign and returns 0 at end
	/// of input.
	/// </summary>
	public static int readInt()
	{
		int c, n = 0;
		do
		{
			c = getchar();
		}
		while (c != -1 && (c < '0' || c > '9'));
		while (c >= '0' && c <= '9')
		{
			n = n * 10 + c - '0';
			c = getchar();
		}
		return n;
	}

	public unsafe static int Main()
	{
		int i, j, n;
		int MaxLung = 0;
		TBrenchStruct* best = null;
		TBrenchStruct* tree, last;
		NumRow = readInt();
		NumCol = readInt();
		Costo = (float*)malloc((uint)(NumCol << 2));
		Matrice = (int*)calloc((uint)(NumRow * NumCol), 4u);
		int* list = (int*)malloc((uint)(NumCol << 2));
		for (j = 0; j < NumCol; j++)
		{
			Costo[j] = readInt();
		}
		for (i = 0; i < NumRow; i++)
		{
			n = readInt();
			for (j = 0; j < n; j++)
			{
				// Input columns are 1-based; they are stored 0-based.
				list[j] = readInt() - 1;
			}
			List2Arr(Matrice + i * NumCol, list, n);
		}
		tree = (TBrenchStruct*)calloc(1u, 56u);
		*(int*)((byte*)tree + 4) = NumRow;
		*(int**)((byte*)tree + 8) = (int*)calloc((uint)NumCol, 4u);
		*(int**)((byte*)tree + 16) = (int*)calloc((uint)NumCol, 4u);
		*(float**)((byte*)tree + 40) = (float*)calloc((uint)NumCol, 4u);
		*(int**)((byte*)tree + 48) = (int*)calloc((uint)NumRow, 4u);
		last = tree;
		Search(&tree, &best, &last, &MaxLung);
		if (best == null)
		{
			Console.WriteLine("No cover");
			return 1;
		}
		// ConvSol turns the flag array into n column indices, which are printed 1-based.
		list = ConvSol(*(int**)((byte*)best + 8), NumCol, &n);
		Console.Write("Cost " + *(float*)best + ", columns");
		for (j = 0; j < n; j++)
		{
			Console.Write(" " + (list[j] + 1));
		}
		Console.WriteLine("\nMaxLung " + MaxLung);
		return 0;
	}
}
