/*
 * Wraps native STPIF descriptor, entity and attribute pointers in managed classes whose identity
 * is the native object, not the wrapper. The pointer wrappers (type descriptor, attribute
 * descriptor, entity, attribute and its typed subclasses) compare and hash by the raw pointer they
 * hold, so separately created wrappers around one native object are equal. The collection wrappers
 * compare and hash by their owning document or entity, and they enumerate through their Items
 * member. Every GetHashCode and several Equals paths call GC.KeepAlive(this), which keeps the
 * wrapper reachable until its field has been read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using STPIF;

namespace WELVINIA
{
    public partial class STEPTypeDesc
    {
        /// <summary>
        /// This is the native descriptor the wrapper stands for, and the only input to equality and
        /// hashing. Two wrappers built from the same pointer, e.g. new STEPTypeDesc(p) and a second
        /// new STEPTypeDesc(p), are equal and hash alike.
        /// </summary>
        private unsafe STPIF.TypeDesc* m_typeDesc;

        /// <summary>
        /// The U1 attribute applies only when the result is marshalled to native code, where the
        /// bool is sent as one byte; managed callers see an ordinary bool. The order of the checks
        /// matters: the reference test makes null == null true, and the null test then returns
        /// false when exactly one side is null, before any field is read.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator ==(STEPTypeDesc obj1, STEPTypeDesc obj2)
        {
            if (Object.ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((Object.ReferenceEquals(obj1, null)) || (Object.ReferenceEquals(obj2, null)))
            {
                return false;
            }
            // This is a pointer comparison, true only when both wrappers hold the same native
            // address; two wrappers that hold null pointers also compare equal.
            return obj1.m_typeDesc == obj2.m_typeDesc;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(STEPTypeDesc obj1, STEPTypeDesc obj2)
        {
            // It is defined through == so that the two operators can never disagree.
            return !(obj1 == obj2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            // If obj is this same instance, the method returns true before the cast.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            STEPTypeDesc other = obj as STEPTypeDesc;
            // This == is the overloaded operator above, and its reference checks answer a null
            // argument without reading m_typeDesc. Null and objects of any other type end up here
            // and return false.
            if (other == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            // This gives the same test as operator ==, so Equals and == agree for two STEPTypeDesc
            // values.
            return m_typeDesc == other.m_typeDesc;
        }

        public override unsafe int GetHashCode()
        {
            // Hashing the address through IntPtr keeps the hash consistent with Equals, because
            // equal pointers give equal hashes.
            int r = ((IntPtr)m_typeDesc).GetHashCode();
            GC.KeepAlive(this);
            return r;
        }

        /// <summary>
        /// Stores the pointer as given, with no check; a null pointer is accepted and then equals
        /// only other wrappers that hold null.
        /// </summary>
        public unsafe STEPTypeDesc(STPIF.TypeDesc* typeDesc)
        {
            this.m_typeDesc = typeDesc;
        }
    }

    public partial class STEPTypeDescs :System.Collections.IEnumerable
    {
        /// <summary>
        /// This is the owning document, and it alone gives the collection its identity. Equality
        /// never looks at Items, so two STEPTypeDescs over one document are equal.
        /// </summary>
        private STEPDocument m_doc;

        /// <summary>
        /// Returns the enumerator of Items, so the iteration order and contents are those of Items;
        /// KeepAlive holds the wrapper only until the enumerator has been obtained, not during
        /// iteration.
        /// </summary>
        public virtual System.Collections.IEnumerator GetEnumerator()
        { 
            System.Collections.IEnumerator r = this.Items.GetEnumerator();
            GC.KeepAlive(this);
            return r;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(STEPTypeDescs obj1, STEPTypeDescs obj2)
        {
            if (Object.ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((Object.ReferenceEquals(obj1, null)) || (Object.ReferenceEquals(obj2, null)))
            {
                return false;
            }
            // The owners are compared with STEPDocument's own ==, so the collections are equal
            // exactly when that comparison says their documents are.
            return obj1.m_doc == obj2.m_doc;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(STEPTypeDescs obj1, STEPTypeDescs obj2)
        {
            return !(obj1 == obj2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            STEPTypeDescs other = obj as STEPTypeDescs;
            if (other == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            // Makes the same owner test as operator ==, then calls KeepAlive so the wrapper stays
            // reachable while m_doc is read.
            bool r = m_doc == other.m_doc;
            GC.KeepAlive(this);
            return r;
        }

        public override int GetHashCode()
        {
            // m_doc's hash, in step with Equals; throws if m_doc is null.
            int r = m_doc.GetHashCode();
            GC.KeepAlive(this);
            return r;
        }

        public STEPTypeDescs(STEPDocument doc)
        {
            this.m_doc = doc;
        }
    }

    public partial class STEPAttrDesc
    {
        /// <summary>
        /// This is the native attribute-descriptor address; equality and hashing follow the same
        /// pointer rules as STEPTypeDesc.
        /// </summary>
        private unsafe STPIF.AttrDesc* m_attrDesc;

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator ==(STEPAttrDesc obj1, STEPAttrDesc obj2)
        {
            if (Object.ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((Object.ReferenceEquals(obj1, null)) || (Object.ReferenceEquals(obj2, null)))
            {
                return false;
            }
            // True only for one native address, e.g. two wrappers both built from the same
            // AttrDesc* pointer.
            return obj1.m_attrDesc == obj2.m_attrDesc;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(STEPAttrDesc obj1, STEPAttrDesc obj2)
        {
            return !(obj1 == obj2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            STEPAttrDesc other = obj as STEPAttrDesc;
            if (other == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            // Returns the same result as operator ==; a null or differently typed obj has already
            // returned false above.
            return m_attrDesc == other.m_attrDesc;
        }

        public override unsafe int GetHashCode()
        {
            // This address-based hash pairs with the pointer comparison in Equals.
            int r = ((IntPtr)m_attrDesc).GetHashCode();
            GC.KeepAlive(this);
            return r;
        }

        public unsafe STEPAttrDesc(STPIF.AttrDesc* attrDesc)
        {
            this.m_attrDesc = attrDesc;
        }
    }

    public partial class STEPAttrDescs : System.Collections.IEnumerable
    {
        /// <summary>
        /// This is the owning entity. Its == is STEPEntity's pointer comparison, so two descriptor
        /// collections are equal when their entities wrap the same native Entity*.
        /// </summary>
        private STEPEntity m_entity;

        /// <summary>
        /// Returns the enumerator of Items; the collection has no iteration logic of its own.
        /// </summary>
        public virtual System.Collections.IEnumerator GetEnumerator()
        { 
            System.Collections.IEnumerator r = this.Items.GetEnumerator();
            GC.KeepAlive(this);
            return r;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(STEPAttrDescs obj1, STEPAttrDescs obj2)
        {
            if (Object.ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((Object.ReferenceEquals(obj1, null)) || (Object.ReferenceEquals(obj2, null)))
            {
                return false;
            }
            // Example: collections built from new STEPEntity(p) and from a second new
            // STEPEntity(p) are different objects, yet this returns true because the entity
            // operator compares p with p.
            return obj1.m_entity == obj2.m_entity;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(STEPAttrDescs obj1, STEPAttrDescs obj2)
        {
            return !(obj1 == obj2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            STEPAttrDescs other = obj as STEPAttrDescs;
            if (other == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            bool r = m_entity == other.m_entity;
            GC.KeepAlive(this);
            return r;
        }

        public override int GetHashCode()
        {
            // STEPEntity.GetHashCode hashes the native pointer, which keeps this hash consistent
            // with the entity-based Equals; a null m_entity makes this line throw.
            int r = m_entity.GetHashCode();
            GC.KeepAlive(this);
            return r;
        }

        public STEPAttrDescs(STEPEntity entity)
        {
            this.m_entity = entity;
        }
    }

    public partial class STEPEntity
    {
        /// <summary>
        /// This native entity address defines the wrapper's identity, and it is also the basis of
        /// equality and hashing in STEPAttrDescs.
        /// </summary>
        private unsafe STPIF.Entity* m_entity;

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator ==(STEPEntity obj1, STEPEntity obj2)
        {
            if (Object.ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((Object.ReferenceEquals(obj1, null)) || (Object.ReferenceEquals(obj2, null)))
            {
                return false;
            }
            // This is a pure address comparison; STEPAttrDescs relies on this operator to compare
            // its owners.
            return obj1.m_entity == obj2.m_entity;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(STEPEntity obj1, STEPEntity obj2)
        {
            return !(obj1 == obj2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            STEPEntity other = obj as STEPEntity;
            if (other == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            // Returns the same result as operator ==, so a dictionary lookup and the operator
            // agree on whether two entity wrappers match.
            return m_entity == other.m_entity;
        }

        public override unsafe int GetHashCode()
        {
            // This address hash is also the value STEPAttrDescs.GetHashCode returns for any
            // collection owned by this entity.
            int r = ((IntPtr)m_entity).GetHashCode();
            GC.KeepAlive(this);
            return r;
        }

        public unsafe STEPEntity(STPIF.Entity* entity)
        {
            this.m_entity = entity;
        }
    }

    public partial class STEPEntities : System.Collections.IEnumerable
    {
        /// <summary>
        /// This is the owning document, used the same way as in STEPTypeDescs. A STEPTypeDescs over
        /// the same document still never equals this collection, because the as-cast in Equals
        /// fails.
        /// </summary>
        private STEPDocument m_doc;

        public virtual System.Collections.IEnumerator GetEnumerator()
        { 
            // Returns the enumerator of Items; KeepAlive runs once the enumerator exists and does
            // not extend over later iteration.
            System.Collections.IEnumerator r = this.Items.GetEnumerator();
            GC.KeepAlive(this);
            return r;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(STEPEntities obj1, STEPEntities obj2)
        {
            if (Object.ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((Object.ReferenceEquals(obj1, null)) || (Object.ReferenceEquals(obj2, null)))
            {
                return false;
            }
            // The result depends only on STEPDocument's == for the two owners.
            return obj1.m_doc == obj2.m_doc;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(STEPEntities obj1, STEPEntities obj2)
        {
            return !(obj1 == obj2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            STEPEntities other = obj as STEPEntities;
            if (other == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            bool r = m_doc == other.m_doc;
            GC.KeepAlive(this);
            return r;
        }

        public override int GetHashCode()
        {
            // Like the STEPTypeDescs hash, this throws when m_doc is null.
            int r = m_doc.GetHashCode();
            GC.KeepAlive(this);
            return r;
        }

        public STEPEntities(STEPDocument doc)
        {
            this.m_doc = doc;
        }
    }

    public partial class STEPAttribute
    {
        /// <summary>
        /// This native address belongs to the base attribute wrapper. The typed subclasses below
        /// each keep a separate typed pointer, m_attr, and their own equality uses that pointer
        /// instead of this one.
        /// </summary>
        private unsafe STPIF.Attr* m_attrA;

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator ==(STEPAttribute obj1, STEPAttribute obj2)
        {
            if (Object.ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((Object.ReferenceEquals(obj1, null)) || (Object.ReferenceEquals(obj2, null)))
            {
                return false;
            }
            // Operators are static and are chosen by compile-time type. Two typed attributes held
            // in STEPAttribute variables compare here by m_attrA, while the same objects held as
            // their subclass compare by m_attr.
            return obj1.m_attrA == obj2.m_attrA;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(STEPAttribute obj1, STEPAttribute obj2)
        {
            return !(obj1 == obj2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // This cast accepts any subclass, so for a plain STEPAttribute x and a
            // STEPAttributeBool y with the same m_attrA, x.Equals(y) is true. y.Equals(x) is
            // false, because y runs its own override, where x cannot be cast to STEPAttributeBool.
            STEPAttribute other = obj as STEPAttribute;
            if (other == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            return m_attrA == other.m_attrA;
        }

        public override unsafe int GetHashCode()
        {
            // Hashes m_attrA; each subclass overrides this with the hash of its m_attr, matching
            // its own Equals.
            int r = ((IntPtr)m_attrA).GetHashCode();
            GC.KeepAlive(this);
            return r;
        }

        /// <summary>
        /// Stores the untyped pointer only; subclasses keep their typed m_attr in a separate field.
        /// </summary>
        public unsafe STEPAttribute(STPIF.Attr* attrA)
        {
            this.m_attrA = attrA;
        }
    }

    /// <summary>
    /// Boolean attribute wrapper. Its own equality uses m_attr, which the constructor in the other
    /// half of the class sets.
    /// </summary>
    public partial class STEPAttributeBool : STEPAttribute
    {
        /// <summary>
        /// This typed native pointer is the only input to this class's ==, Equals and hash; the
        /// base's m_attrA is never read here.
        /// </summary>
        private unsafe STPIF.AttrBool* m_attr;

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator ==(STEPAttributeBool obj1, STEPAttributeBool obj2)
        {
            if (Object.ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((Object.ReferenceEquals(obj1, null)) || (Object.ReferenceEquals(obj2, null)))
            {
                return false;
            }
            // Example: two separately built STEPAttributeBool objects with the same m_attr are
            // equal here. When they are compared as STEPAttribute values, the base operator
            // decides by m_attrA instead.
            return obj1.m_attr == obj2.m_attr;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(STEPAttributeBool obj1, STEPAttributeBool obj2)
        {
            return !(obj1 == obj2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // The cast admits only STEPAttributeBool and its subclasses, so any other attribute
            // kind returns false even when the native addresses match.
            STEPAttributeBool other = obj as STEPAttributeBool;
            if (other == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            return m_attr == other.m_attr;
        }

        public override unsafe int GetHashCode()
        {
            // Hashing m_attr rather than the base pointer keeps the hash in step with this class's
            // Equals.
            int r = ((IntPtr)m_attr).GetHashCode();
            GC.KeepAlive(this);
            return r;
        }
    }

    public partial class STEPAttributeInt : STEPAttribute
    {
        /// <summary>
        /// This typed pointer for the integer attribute is the sole key for equality and hashing,
        /// following the same pattern as STEPAttributeBool.
        /// </summary>
        private unsafe STPIF.AttrInt* m_attr;

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator ==(STEPAttributeInt obj1, STEPAttributeInt obj2)
        {
            if (Object.ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((Object.ReferenceEquals(obj1, null)) || (Object.ReferenceEquals(obj2, null)))
            {
                return false;
            }
            // The result does not depend on m_attrA, so two integer attributes with equal m_attr
            // are equal here even if their base pointers differ.
            return obj1.m_attr == obj2.m_attr;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(STEPAttributeInt obj1, STEPAttributeInt obj2)
        {
            return !(obj1 == obj2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // Any object that is not a STEPAttributeInt, including another attribute kind over the
            // same native object, falls into the false branch.
            STEPAttributeInt other = obj as STEPAttributeInt;
            if (other == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            return m_attr == other.m_attr;
        }

        public override unsafe int GetHashCode()
        {
            // This is consistent with Equals: equal m_attr addresses give equal hashes.
            int r = ((IntPtr)m_attr).GetHashCode();
            GC.KeepAlive(this);
            return r;
        }
    }

    public partial class STEPAttributeLogical : STEPAttribute
    {
        /// <summary>
        /// This typed pointer is the sole basis of this class's equality and hash.
        /// </summary>
        private unsafe STPIF.AttrLogical* m_attr;

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator ==(STEPAttributeLogical obj1, STEPAttributeLogical obj2)
        {
            if (Object.ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((Object.ReferenceEquals(obj1, null)) || (Object.ReferenceEquals(obj2, null)))
            {
                return false;
            }
            // Example: STEPAttributeLogical wrappers around the same AttrLogical* compare equal,
            // and wrappers around two different AttrLogical* do not.
            return obj1.m_attr == obj2.m_attr;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(STEPAttributeLogical obj1, STEPAttributeLogical obj2)
        {
            return !(obj1 == obj2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // Other attribute kinds fail the cast and return false, even when their base addresses
            // match.
            STEPAttributeLogical other = obj as STEPAttributeLogical;
            if (other == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            return m_attr == other.m_attr;
        }

        public override unsafe int GetHashCode()
        {
            // Hashes m_attr, so the hash matches this override of Equals rather than the base one.
            int r = ((IntPtr)m_attr).GetHashCode();
            GC.KeepAlive(this);
            return r;
        }
    }

    public partial class STEPAttributeReal : STEPAttribute
    {
        /// <summary>
        /// This typed pointer to the real-valued attribute identifies the wrapper for ==, Equals
        /// and hashing.
        /// </summary>
        private unsafe STPIF.AttrReal* m_attr;

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator ==(STEPAttributeReal obj1, STEPAttributeReal obj2)
        {
            if (Object.ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((Object.ReferenceEquals(obj1, null)) || (Object.ReferenceEquals(obj2, null)))
            {
                return false;
            }
            return obj1.m_attr == obj2.m_attr;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(STEPAttributeReal obj1, STEPAttributeReal obj2)
        {
            return !(obj1 == obj2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // Only STEPAttributeReal instances can reach the pointer comparison below.
            STEPAttributeReal other = obj as STEPAttributeReal;
            if (other == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            return m_attr == other.m_attr;
        }

        public override unsafe int GetHashCode()
        {
            // Hashing the typed address keeps equal wrappers hashing alike.
            int r = ((IntPtr)m_attr).GetHashCode();
            GC.KeepAlive(this);
            return r;
        }
    }

    public partial class STEPAttributeStr : STEPAttribute
    {
        /// <summary>
        /// This typed pointer to the string attribute is the wrapper's identity. Equality compares
        /// addresses and never compares string contents.
        /// </summary>
        private unsafe STPIF.AttrStr* m_attr;

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator ==(STEPAttributeStr obj1, STEPAttributeStr obj2)
        {
            if (Object.ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((Object.ReferenceEquals(obj1, null)) || (Object.ReferenceEquals(obj2, null)))
            {
                return false;
            }
            // Two string attributes with the same text but different native objects therefore
            // compare unequal.
            return obj1.m_attr == obj2.m_attr;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(STEPAttributeStr obj1, STEPAttributeStr obj2)
        {
            return !(obj1 == obj2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // Any argument that is not a STEPAttributeStr yields false before m_attr is read.
            STEPAttributeStr other = obj as STEPAttributeStr;
            if (other == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            return m_attr == other.m_attr;
        }

        public override unsafe int GetHashCode()
        {
            // The hash comes from the address, not the text, to match the address-based Equals.
            int r = ((IntPtr)m_attr).GetHashCode();
            GC.KeepAlive(this);
            return r;
        }
    }

    public partial class STEPAttributeEnum : STEPAttribute
    {
        /// <summary>
        /// This typed pointer to the enumeration attribute is the only field that equality and
        /// hashing use.
        /// </summary>
        private unsafe STPIF.AttrEnum* m_attr;

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator ==(STEPAttributeEnum obj1, STEPAttributeEnum obj2)
        {
            if (Object.ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((Object.ReferenceEquals(obj1, null)) || (Object.ReferenceEquals(obj2, null)))
            {
                return false;
            }
            // The result turns on the native address alone, not on the enumeration value it holds.
            return obj1.m_attr == obj2.m_attr;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(STEPAttributeEnum obj1, STEPAttributeEnum obj2)
        {
            return !(obj1 == obj2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // Other attribute kinds fail this cast and return false.
            STEPAttributeEnum other = obj as STEPAttributeEnum;
            if (other == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            return m_attr == other.m_attr;
        }

        public override unsafe int GetHashCode()
        {
            int r = ((IntPtr)m_attr).GetHashCode();
            GC.KeepAlive(this);
            return r;
        }
    }

    public partial class STEPAttributeInst : STEPAttribute
    {
        /// <summary>
        /// This typed pointer to the instance attribute is the wrapper's identity for ==, Equals
        /// and hashing.
        /// </summary>
        private unsafe STPIF.AttrInst* m_attr;

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator ==(STEPAttributeInst obj1, STEPAttributeInst obj2)
        {
            if (Object.ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((Object.ReferenceEquals(obj1, null)) || (Object.ReferenceEquals(obj2, null)))
            {
                return false;
            }
            // Equality means the same native attribute, not the same referenced instance; two
            // attributes pointing at one entity but held in different native objects compare
            // unequal.
            return obj1.m_attr == obj2.m_attr;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(STEPAttributeInst obj1, STEPAttributeInst obj2)
        {
            return !(obj1 == obj2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // Only STEPAttributeInst instances continue to the address comparison.
            STEPAttributeInst other = obj as STEPAttributeInst;
            if (other == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            return m_attr == other.m_attr;
        }

        public override unsafe int GetHashCode()
        {
            int r = ((IntPtr)m_attr).GetHashCode();
            GC.KeepAlive(this);
            return r;
        }
    }

    public partial class STEPAttributeBinary : STEPAttribute
    {
        /// <summary>
        /// This typed pointer to the binary attribute identifies the wrapper; equality never
        /// compares the binary contents.
        /// </summary>
        private unsafe STPIF.AttrBinary* m_attr;

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator ==(STEPAttributeBinary obj1, STEPAttributeBinary obj2)
        {
            if (Object.ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((Object.ReferenceEquals(obj1, null)) || (Object.ReferenceEquals(obj2, null)))
            {
                return false;
            }
            // Identical binary data held in two native objects still compares unequal, because
            // only addresses are compared.
            return obj1.m_attr == obj2.m_attr;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(STEPAttributeBinary obj1, STEPAttributeBinary obj2)
        {
            return !(obj1 == obj2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // Non-binary attributes, and null, return false here.
            STEPAttributeBinary other = obj as STEPAttributeBinary;
            if (other == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            return m_attr == other.m_attr;
        }

        public override unsafe int GetHashCode()
        {
            int r = ((IntPtr)m_attr).GetHashCode();
            GC.KeepAlive(this);
            return r;
        }
    }

    public partial class STEPAttributeSelect : STEPAttribute
    {
        /// <summary>
        /// This typed pointer to the select attribute is the sole basis of this class's equality
        /// and hash.
        /// </summary>
        private unsafe STPIF.AttrSelect* m_attr;

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator ==(STEPAttributeSelect obj1, STEPAttributeSelect obj2)
        {
            if (Object.ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((Object.ReferenceEquals(obj1, null)) || (Object.ReferenceEquals(obj2, null)))
            {
                return false;
            }
            // The result turns on the native address alone, whichever value the select currently
            // holds.
            return obj1.m_attr == obj2.m_attr;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(STEPAttributeSelect obj1, STEPAttributeSelect obj2)
        {
            return !(obj1 == obj2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // Only STEPAttributeSelect instances reach the comparison below.
            STEPAttributeSelect other = obj as STEPAttributeSelect;
            if (other == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            return m_attr == other.m_attr;
        }

        public override unsafe int GetHashCode()
        {
            int r = ((IntPtr)m_attr).GetHashCode();
            GC.KeepAlive(this);
            return r;
        }
    }

    public partial class STEPAttributeAggregate : STEPAttribute
    {
        /// <summary>
        /// This typed pointer to the aggregate attribute defines identity; element contents play no
        /// part in equality.
        /// </summary>
        private unsafe STPIF.AttrAggr* m_attr;

        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator ==(STEPAttributeAggregate obj1, STEPAttributeAggregate obj2)
        {
            if (Object.ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((Object.ReferenceEquals(obj1, null)) || (Object.ReferenceEquals(obj2, null)))
            {
                return false;
            }
            // Two aggregates with the same elements but different native objects compare unequal.
            return obj1.m_attr == obj2.m_attr;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(STEPAttributeAggregate obj1, STEPAttributeAggregate obj2)
        {
            return !(obj1 == obj2);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // Other attribute kinds, including the base STEPAttribute, fail this cast and return
            // false.
            STEPAttributeAggregate other = obj as STEPAttributeAggregate;
            if (other == null)
            {
                GC.KeepAlive(this);
                return false;
            }
            return m_attr == other.m_attr;
        }

        public override unsafe int GetHashCode()
        {
            // The hash of m_attr stays consistent with the address comparison in this class's
            // Equals.
            int r = ((IntPtr)m_attr).GetHashCode();
            GC.KeepAlive(this);
            return r;
        }
    }
}
