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

	public unsafe static int getCol(TBrenchStruct* a)
	{
		int i, k, n;
		int* DeletedCol = *(int**)((byte*)a + 16);
		int* Coperte = *(int**)((byte*)a + 48);
		float* CostoRidotto = *(float**)((byte*)a + 40);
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
			CostoRidotto[k] = (n == 0 || DeletedCol[k] == 1) ? (float)1e+08 : Costo[k] / n;
		}
		return findCol(CostoRidotto, DeletedCol, NumCol);
	}

	public unsafe static int MakeSon(TBrenchStruct** tree, TBrenchStruct* a, TBrenchStruct** best, TBrenchStruct** last, int* MaxLung, int k)
	{
		int i, n, o, s;
		int* p;
		TBrenchStruct* f;
		if (*best != null && *(float*)a >= *(float*)*best)
		{
			return 1;
		}
		if (*(int*)((byte*)a + 4) == 0)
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
			*(float*)*best = *(float*)a;
			*(int**)((byte*)*best + 8) = *(int**)((byte*)a + 8);
			*(int**)((byte*)a + 8) = null;
			return 1;
		}
		if ((*(float**)((byte*)a + 40))[k] >= (float)1e+08)
		{
			return 1;
		}
		for (s = 1; s >= 0; s--)
		{
			f = (TBrenchStruct*)malloc(56u);
			if (f == null)
			{
				return 0;
			}
			*f = *a;
			for (o = 8; o <= 48; o += 8)
			{
				if (o != 24 && o != 32)
				{
					n = (o == 48) ? NumRow : NumCol;
					p = (int*)malloc((uint)(n << 2));
					if (p == null)
					{
						return 0;
					}
					for (i = 0; i < n; i++)
					{
						p[i] = (*(int**)((byte*)a + o))[i];
					}
					*(int**)((byte*)f + o) = p;
				}
			}
			if (s == 1)
			{
				*(float*)f = *(float*)f + Costo[k];
				(*(int**)((byte*)f + 8))[k] = 1;
				for (i = 0; i < NumRow; i++)
				{
					if (Matrice[i * NumCol + k] == 1 && (*(int**)((byte*)f + 48))[i] == 0)
					{
						(*(int**)((byte*)f + 48))[i] = 1;
						*(int*)((byte*)f + 4) = *(int*)((byte*)f + 4) - 1;
					}
				}
			}
			(*(int**)((byte*)f + 16))[k] = 1;
			if (*tree == null)
			{
				*tree = f;
			}
			else
			{
				*(TBrenchStruct**)((byte*)*last + 32) = f;
			}
			*last = f;
		}
		n = (int)Lunghezza_lista(*tree);
		if (n > *MaxLung)
		{
			*MaxLung = n;
		}
		return 1;
	}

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
