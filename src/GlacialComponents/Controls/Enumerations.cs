/*
 * Enumerations with fixed integer values for sort direction, sort algorithm, model source, model
 * kind and execution mode.
 */
namespace GlacialComponents.Controls
{
    public enum SortDirections
    {
        SortAscending = 0,
        SortDescending = 1,
    }

    public enum SortTypes
    {
        /// <summary>
        /// None is zero, so it is the default of an unassigned SortTypes field.
        /// </summary>
        None = 0,
        InsertionSort = 1,
        MergeSort = 2,
        QuickSort = 3,
    }
}

namespace PFIM
{
    public enum ModelType
    {
        Library=0,
        Custom=1
    }

    public enum TypePKPD
    {
        PK=0,
        PD_PD =1 ,
        PK_PD =2,
    }

    public enum execTypes
    {
        Optimization=0,
        Evaluation=1
    }
}
