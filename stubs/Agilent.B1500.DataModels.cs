// Stand-in for the Agilent.B1500.DataModels assembly of the B1500 program,
// which this project cannot have: only the members that the function assembly calls.
using System.Collections.Generic;

namespace Agilent.B1500.DataModels
{

    /// <summary>
    /// Represents a named value.
    /// </summary>
    public interface IDescriptor
    {

        /// <summary>
        /// Gets the name.
        /// </summary>
        string Name { get; }

    }

    /// <summary>
    /// Represents a named value that equals any descriptor of the same name.
    /// </summary>
    public class Descriptor : IDescriptor
    {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Descriptor" /> class.
        /// </summary>
        public Descriptor(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Descriptor" /> class;
        /// this stand-in does not keep the description.
        /// </summary>
        public Descriptor(string name, string description)
            : this(name)
        {
        }

        #endregion

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// Tells whether <paramref name="obj" /> is a descriptor of the same name.
        /// </summary>
        public override bool Equals(object obj)
        {
            IDescriptor other = obj as IDescriptor;
            return (other != null && other.Name == this.name);
        }

        /// <summary>
        /// Gets the hash code of the name.
        /// </summary>
        public override int GetHashCode()
        {
            return this.name.GetHashCode();
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public override string ToString()
        {
            return this.name;
        }

        private string name;

    }

    /// <summary>
    /// Represents an ordered set of descriptors.
    /// </summary>
    public interface IDescriptorSet
    {

        /// <summary>
        /// Gets the count of descriptors.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Gets the descriptor at the specified index.
        /// </summary>
        IDescriptor this[int index] { get; }

        /// <summary>
        /// Gets the index of a descriptor equal to the specified one; (-1) if none.
        /// </summary>
        int IndexOf(IDescriptor item);

    }

    /// <summary>
    /// Represents an ordered set of descriptors.
    /// </summary>
    public class DescriptorSet : List<IDescriptor>, IDescriptorSet
    {
    }

    /// <summary>
    /// Represents a descriptor of one datum.
    /// </summary>
    public class DatumDescriptor : Descriptor
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="DatumDescriptor" /> class.
        /// </summary>
        public DatumDescriptor(string name)
            : base(name)
        {
        }

    }

    /// <summary>
    /// Represents an ordered set of datum descriptors.
    /// </summary>
    public interface IDatumDescriptorSet
    {
    }

    /// <summary>
    /// Represents an ordered set of datum descriptors.
    /// </summary>
    public class DatumDescriptorSet : List<DatumDescriptor>, IDatumDescriptorSet
    {

        /// <summary>
        /// Clones the set, each element a clone of the receiver's.
        /// </summary>
        public DatumDescriptorSet Clone()
        {
            DatumDescriptorSet clone = new DatumDescriptorSet();

            foreach (DatumDescriptor dscr in this)
                clone.Add(new DatumDescriptor(dscr.Name));

            return clone;
        }

    }

    /// <summary>
    /// Represents a measured value.
    /// </summary>
    public interface IQualifiedDouble
    {

        /// <summary>
        /// Gets the value.
        /// </summary>
        double Value { get; }

    }

    /// <summary>
    /// Represents a measured value.
    /// </summary>
    public class QualifiedDouble : IQualifiedDouble
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="QualifiedDouble" /> class.
        /// </summary>
        public QualifiedDouble(double value)
        {
            this.value = value;
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public double Value
        {
            get { return this.value; }
        }

        private double value;

    }

}
