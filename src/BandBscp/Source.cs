/*
 * Declares native C runtime and Windows timing imports plus helpers for a search over a singly
 * linked list of TBrenchStruct nodes, whose next pointer sits at byte offset 32. Search repeatedly
 * takes the head node, expands it through getCol and MakeSon, then frees it. The other helpers
 * count list nodes, convert between 0/1 arrays and index lists, and pick the lowest-valued column
 * that is not deleted.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module
{
	[DllImport("libc")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int getchar();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int fclose(_iobuf* p0);

	[DllImport("libc")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* malloc(uint p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int rand();

	[DllImport("libc")]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void free(void* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int QueryPerformanceCounter(_LARGE_INTEGER* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int QueryPerformanceFrequency(_LARGE_INTEGER* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int fflush(_iobuf* p0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern uint _mainCRTStartup();

	public unsafe static void Search(TBrenchStruct** tree, TBrenchStruct** best, TBrenchStruct** last, int* MaxLung)
	{
		if (*tree != null)
		{
			int p;
			do
			{
				// The head node is unlinked and its next field cleared before MakeSon runs. The
				// node and its four buffers are freed once MakeSon returns, so MakeSon must not
				// keep pointers to them.
				TBrenchStruct* a = *tree;
				*tree = *(TBrenchStruct**)((byte*)a + 32);
				*(TBrenchStruct**)((byte*)a + 32) = null;
				int k = getCol(a);
				p = MakeSon(tree, a, best, last, MaxLung, k);
				free(*(void**)((byte*)a + 8));
				free(*(void**)((byte*)a + 16));
				free(*(void**)((byte*)a + 48));
				free(*(void**)((byte*)a + 40));
				free(a);
			}
			while (p != 0 && *tree != null);
		}
	}

	/// <summary>
	/// Counts nodes by following offset 32 until null, so an empty list gives 0.
	/// </summary>
	public unsafe static uint Lunghezza_lista(TBrenchStruct* tree)
	{
		uint a;
		TBrenchStruct* k = tree;
		a = 0u;
		if (tree != null)
		{
			do
			{
				a = a + 1;
				k = *(TBrenchStruct**)((byte*)k + 32);
			}
			while (k != null);
		}
		return a;
	}

	public unsafe static int* ConvSol(int* a, int Dim, int* dimret)
	{
		int k;
		int p = 0;
		// The buffer holds Dim ints and the caller must free it. An input of {0,1,1,0} fills it
		// with {1,2} and sets *dimret to 2.
		int* list = (int*)malloc((uint)(Dim << 2));
		for (k = 0; k < Dim; k++)
		{
			if (a[k] == 1)
			{
				list[p] = k;
				p++;
			}
		}
		*dimret = p;
		return list;
	}

	public unsafe static void List2Arr(int* arr, int* list, int DimList)
	{
		int a = 0;
		if (0 < DimList)
		{
			do
			{
				// Only sets marked entries and never clears others, so arr must start zeroed to
				// undo ConvSol.
				arr[list[a]] = 1;
				a++;
			}
			while (a < DimList);
		}
	}

	public unsafe static int findCol(float* CostoRidotto, int* DeletedCol, int NumCol)
	{
		float a;
		int k, p;
		float min = 1e+08f;
		p = 0;
		for (k = 0; k < NumCol; k++)
		{
			a = CostoRidotto[k];
			// Strict less-than keeps the first index on ties. For values {5,2,2} with DeletedCol
			// {0,1,0}, the result is 2. If every column is deleted, or none is below 1e8, the
			// result is 0.
			if (a < min && DeletedCol[k] == 0)
			{
				p = k;
				min = a;
			}
		}
		return p;
	}
}
