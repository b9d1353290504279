/*
 * Wraps a pointer to a native ClsXml node in a managed, disposable class whose members forward to
 * Module1 routines. Properties read or write without the lock and fall back to false or 0 when the
 * pointer is zero. Methods take a per-instance monitor and return their default when the pointer
 * is zero or the int at offset 688 differs from a fixed constant. Otherwise they clear the byte at
 * offset 692, make the native call and store an outcome in that byte. Navigation methods wrap each
 * non-null native pointer they get back in a new Xml, while the 2-suffixed variants (GetRoot2
 * aside) return the native bool instead.
 */
namespace Chilkat {
    public partial class Xml : System.IDisposable
    {
        /// <summary>
        /// Monitor target for every method below. It guards this instance only, so separate Xml
        /// objects over related native nodes, including the ones returned by navigation methods,
        /// each lock independently.
        /// </summary>
        private object m_lockImpl;
        /// <summary>
        /// Assigned only in the constructors and never changed by any member here. Zero means every
        /// member returns its default, and offsets 688 and 692 used below are relative to this
        /// address.
        /// </summary>
        private unsafe ClsXml *m_impl;

        /// <summary>
        /// The navigation methods call this to wrap each non-null ClsXml pointer they receive. The
        /// new wrapper passes that pointer to Module1.atq, as the default constructor does, and
        /// gets its own lock rather than sharing the caller's.
        /// </summary>
        public unsafe Xml(void *impl)
        {
            m_impl = (ClsXml *)impl;
            m_lockImpl = new object();
            if (m_impl != (ClsXml *)0) {
                Module1.atq((RefCountedObject *)m_impl);
            }
            Module1.so = 71;
        }

        /// <summary>
        /// Obtains a new native node from Module1.iaj. If that returns zero, the object still
        /// constructs, but all members fall back to their defaults.
        /// </summary>
        public unsafe Xml()
        {
            m_lockImpl = new object();
            m_impl = (ClsXml *)Module1.iaj();
            if (m_impl != (ClsXml *)0) {
                Module1.atq((RefCountedObject *)m_impl);
            }
            Module1.so = 71;
        }

        /// <summary>
        /// Returns the raw pointer without taking the lock or checking offset 688, so it can be
        /// zero.
        /// </summary>
        public unsafe void *getImpl()
        {
            return (void *)m_impl;
        }

        /// <summary>
        /// Like all properties here, it neither takes m_lockImpl nor checks offset 688; only the
        /// null test guards the native call. MarshalAs U1 makes the bool cross interop as a single
        /// byte.
        /// </summary>
        public unsafe bool Cdata
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_impl == (ClsXml *)0 ? false : Module1.iai(m_impl);
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (m_impl != (ClsXml *)0) {
                    Module1.iah(m_impl, value);
                }
            }
        }

        /// <summary>
        /// Returns 0 both for a null pointer and when the native getter reports 0, so the value
        /// alone cannot tell the two apart. The setter forwards value unchanged to Module1.iad.
        /// </summary>
        public unsafe int ContentInt
        {
            get
            {
                return m_impl == (ClsXml *)0 ? 0 : Module1.iae(m_impl);
            }

            set
            {
                if (m_impl != (ClsXml *)0) {
                    Module1.iad(m_impl, value);
                }
            }
        }

        public unsafe bool EmitBom
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_impl == (ClsXml *)0 ? false : Module1.iaa(m_impl);
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (m_impl != (ClsXml *)0) {
                    Module1.hzz(m_impl, value);
                }
            }
        }

        public unsafe bool EmitCompact
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_impl == (ClsXml *)0 ? false : Module1.hzy(m_impl);
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (m_impl != (ClsXml *)0) {
                    Module1.hzx(m_impl, value);
                }
            }
        }

        public unsafe bool EmitXmlDecl
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_impl == (ClsXml *)0 ? false : Module1.hzw(m_impl);
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (m_impl != (ClsXml *)0) {
                    Module1.hzv(m_impl, value);
                }
            }
        }

        public unsafe int I
        {
            get
            {
                return m_impl == (ClsXml *)0 ? 0 : Module1.hzs(m_impl);
            }

            set
            {
                if (m_impl != (ClsXml *)0) {
                    Module1.hzr(m_impl, value);
                }
            }
        }

        /// <summary>
        /// Read-only: there is no setter, so code that assigns it does not compile.
        /// </summary>
        public unsafe bool IsBase64
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_impl == (ClsXml *)0 ? false : Module1.hzq(m_impl);
            }
        }

        public unsafe int J
        {
            get
            {
                return m_impl == (ClsXml *)0 ? 0 : Module1.hzp(m_impl);
            }

            set
            {
                if (m_impl != (ClsXml *)0) {
                    Module1.hzo(m_impl, value);
                }
            }
        }

        public unsafe int K
        {
            get
            {
                return m_impl == (ClsXml *)0 ? 0 : Module1.hzn(m_impl);
            }

            set
            {
                if (m_impl != (ClsXml *)0) {
                    Module1.hzm(m_impl, value);
                }
            }
        }

        /// <summary>
        /// Uses the same Module1.asq and Module1.asp routines as Csr, reached by casting the
        /// pointer to ClsBase. Setting it on a null wrapper is silently ignored.
        /// </summary>
        public unsafe bool LastMethodSuccess
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_impl == (ClsXml *)0 ? false : Module1.asq((ClsBase *)m_impl);
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (m_impl != (ClsXml *)0) {
                    Module1.asp((ClsBase *)m_impl, value);
                }
            }
        }

        /// <summary>
        /// Read-only, 0 for a null pointer, which cannot be told apart from a node the native
        /// getter reports as having no attributes.
        /// </summary>
        public unsafe int NumAttributes
        {
            get
            {
                return m_impl == (ClsXml *)0 ? 0 : Module1.hzl(m_impl);
            }
        }

        /// <summary>
        /// Read-only, from Module1.hzk; a null pointer also gives 0, the same as a node reported as
        /// childless.
        /// </summary>
        public unsafe int NumChildren
        {
            get
            {
                return m_impl == (ClsXml *)0 ? 0 : Module1.hzk(m_impl);
            }
        }

        public unsafe bool SortCaseInsensitive
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_impl == (ClsXml *)0 ? false : Module1.hzj(m_impl);
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (m_impl != (ClsXml *)0) {
                    Module1.hzi(m_impl, value);
                }
            }
        }

        public unsafe bool Standalone
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_impl == (ClsXml *)0 ? false : Module1.hzh(m_impl);
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (m_impl != (ClsXml *)0) {
                    Module1.hzg(m_impl, value);
                }
            }
        }

        public unsafe bool Strict
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_impl == (ClsXml *)0 ? false : Module1.hzf(m_impl);
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (m_impl != (ClsXml *)0) {
                    Module1.hze(m_impl, value);
                }
            }
        }

        /// <summary>
        /// Read-only value from Module1.hyw, or 0 when the pointer is null. It has no setter,
        /// unlike most other int properties here.
        /// </summary>
        public unsafe int TreeId
        {
            get
            {
                return m_impl == (ClsXml *)0 ? 0 : Module1.hyw(m_impl);
            }
        }

        /// <summary>
        /// Forwards amount unchanged to Module1.hym. That call returns nothing, so the byte at 692
        /// is set to 1 afterwards whatever happened natively.
        /// </summary>
        public unsafe void AddToContent(int amount)
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            // Guard shared by every method: a null pointer or a mismatched int at offset 688 skips
            // the native call and leaves the byte at 692 as it was. Each branch exits the monitor
            // itself.
            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;
                Module1.hym(m_impl, amount);
                *(sbyte *)((nint)m_impl + 692L) = 1;
                System.Threading.Monitor.Exit(m_lockImpl);
            }
        }

        /// <summary>
        /// Same void pattern as AddToContent with no argument. The outcome of Module1.hyh is not
        /// reported, and the flag at 692 always ends as 1 once the call ran.
        /// </summary>
        public unsafe void Clear()
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;
                Module1.hyh(m_impl);
                *(sbyte *)((nint)m_impl + 692L) = 1;
                System.Threading.Monitor.Exit(m_lockImpl);
            }
        }

        /// <summary>
        /// Gets a child pointer from Module1.hxz for index. A zero pointer yields null and leaves
        /// the byte at 692 at the 0 written just before. A non-zero pointer sets it to 1 and is
        /// wrapped in a new Xml.
        /// </summary>
        public unsafe Xml ExtractChildByIndex(int index)
        {
            Xml result = null;
            System.Threading.Monitor.Enter(m_lockImpl);

            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                // The two following null tests check the same pointer: the first records success
                // at 692, the second builds the wrapper.
                ClsXml *clsXml = Module1.hxz(m_impl, index);
                if (clsXml != (ClsXml *)0) {
                    *(sbyte *)((nint)m_impl + 692L) = 1;
                }

                if (clsXml != (ClsXml *)0) {
                    result = new Xml((void *)clsXml);
                }

                System.Threading.Monitor.Exit(m_lockImpl);
            }

            return result;
        }

        /// <summary>
        /// Returns a new Xml over the pointer from Module1.hxt, or null when that pointer is zero
        /// or the guard fails. This instance keeps its own pointer either way.
        /// </summary>
        public unsafe Xml FirstChild()
        {
            Xml result = null;
            System.Threading.Monitor.Enter(m_lockImpl);

            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                ClsXml *clsXml = Module1.hxt(m_impl);
                if (clsXml != (ClsXml *)0) {
                    *(sbyte *)((nint)m_impl + 692L) = 1;
                }

                if (clsXml != (ClsXml *)0) {
                    result = new Xml((void *)clsXml);
                }

                System.Threading.Monitor.Exit(m_lockImpl);
            }

            return result;
        }

        /// <summary>
        /// Counterpart of FirstChild that builds no wrapper: it returns the bool from Module1.hxs
        /// and writes the same bool at 692. The flag and the return value agree whenever the native
        /// call ran.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool FirstChild2()
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            bool result;
            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                bool firstChild = Module1.hxs(m_impl);
                *(bool *)((nint)m_impl + 692L) = firstChild;

                System.Threading.Monitor.Exit(m_lockImpl);
                result = firstChild;
            }

            return result;
        }

        /// <summary>
        /// Both guard branches return -1, and the native result may also be -1. A guard's -1 leaves
        /// the byte at 692 untouched, while a native result always sets it to 1.
        /// </summary>
        public unsafe int GetAttributeValueInt(int index)
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            int result;
            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = -1;
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = -1;
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                int attributeValueInt = Module1.hxp(m_impl, index);
                *(sbyte *)((nint)m_impl + 692L) = 1;
                System.Threading.Monitor.Exit(m_lockImpl);

                result = attributeValueInt;
            }

            return result;
        }

        /// <summary>
        /// Wraps the pointer from Module1.hxl for index, with no range check on this side. When
        /// that pointer is zero it returns null, and the byte at 692 stays at the 0 written just
        /// before.
        /// </summary>
        public unsafe Xml GetChild(int index)
        {
            Xml result = null;
            System.Threading.Monitor.Enter(m_lockImpl);

            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                ClsXml *clsXml = Module1.hxl(m_impl, index);
                if (clsXml != (ClsXml *)0) {
                    *(sbyte *)((nint)m_impl + 692L) = 1;
                }

                if (clsXml != (ClsXml *)0) {
                    result = new Xml((void *)clsXml);
                }

                System.Threading.Monitor.Exit(m_lockImpl);
            }

            return result;
        }

        /// <summary>
        /// Passes index to Module1.hxk and returns its bool, which is also stored at 692. Unlike
        /// GetChild, no Xml is created.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool GetChild2(int index)
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            bool result;
            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                bool child = Module1.hxk(m_impl, index);
                *(bool *)((nint)m_impl + 692L) = child;

                System.Threading.Monitor.Exit(m_lockImpl);
                result = child;
            }

            return result;
        }

        /// <summary>
        /// Same shape as GetChild without an index: the pointer from Module1.hwu becomes a new Xml.
        /// Null comes back both for a zero pointer and for a failed guard.
        /// </summary>
        public unsafe Xml GetParent()
        {
            Xml result = null;
            System.Threading.Monitor.Enter(m_lockImpl);

            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                ClsXml *clsXml = Module1.hwu(m_impl);
                if (clsXml != (ClsXml *)0) {
                    *(sbyte *)((nint)m_impl + 692L) = 1;
                }

                if (clsXml != (ClsXml *)0) {
                    result = new Xml((void *)clsXml);
                }

                System.Threading.Monitor.Exit(m_lockImpl);
            }

            return result;
        }

        /// <summary>
        /// Bool counterpart of GetParent, returning the result of Module1.hwt and storing it at
        /// 692.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool GetParent2()
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            bool result;
            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                bool parent = Module1.hwt(m_impl);
                *(bool *)((nint)m_impl + 692L) = parent;

                System.Threading.Monitor.Exit(m_lockImpl);
                result = parent;
            }

            return result;
        }

        /// <summary>
        /// Wraps the pointer from Module1.hws. Each call creates a distinct Xml with its own lock,
        /// even if the same native pointer is returned twice.
        /// </summary>
        public unsafe Xml GetRoot()
        {
            Xml result = null;
            System.Threading.Monitor.Enter(m_lockImpl);

            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                ClsXml *clsXml = Module1.hws(m_impl);
                if (clsXml != (ClsXml *)0) {
                    *(sbyte *)((nint)m_impl + 692L) = 1;
                }

                if (clsXml != (ClsXml *)0) {
                    result = new Xml((void *)clsXml);
                }

                System.Threading.Monitor.Exit(m_lockImpl);
            }

            return result;
        }

        /// <summary>
        /// Unlike the other 2-suffixed methods, this one returns void. The byte at 692 is set to 1
        /// after Module1.hwr regardless of its outcome, and the caller receives no result.
        /// </summary>
        public unsafe void GetRoot2()
        {
            System.Threading.Monitor.Enter(m_lockImpl);
            
            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;
                Module1.hwr(m_impl);
                *(sbyte *)((nint)m_impl + 692L) = 1;
                System.Threading.Monitor.Exit(m_lockImpl);
            }
        }

        /// <summary>
        /// Wraps the pointer from Module1.hwq in a new Xml. The result is a separate IDisposable
        /// object with its own lock, independent of this one.
        /// </summary>
        public unsafe Xml GetSelf()
        {
            Xml result = null;
            System.Threading.Monitor.Enter(m_lockImpl);

            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                ClsXml *clsXml = Module1.hwq(m_impl);
                if (clsXml != (ClsXml *)0) {
                    *(sbyte *)((nint)m_impl + 692L) = 1;
                }

                if (clsXml != (ClsXml *)0) {
                    result = new Xml((void *)clsXml);
                }

                System.Threading.Monitor.Exit(m_lockImpl);
            }

            return result;
        }

        /// <summary>
        /// Wraps the pointer from Module1.hwf, or returns null when it is zero. The byte at 692
        /// ends as 1 only in the non-null case.
        /// </summary>
        public unsafe Xml LastChild()
        {
            Xml result = null;
            System.Threading.Monitor.Enter(m_lockImpl);

            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                ClsXml *clsXml = Module1.hwf(m_impl);
                if (clsXml != (ClsXml *)0) {
                    *(sbyte *)((nint)m_impl + 692L) = 1;
                }

                if (clsXml != (ClsXml *)0) {
                    result = new Xml((void *)clsXml);
                }

                System.Threading.Monitor.Exit(m_lockImpl);
            }

            return result;
        }

        /// <summary>
        /// Bool counterpart of LastChild: the result of Module1.hwe is both returned and stored at
        /// 692.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool LastChild2()
        {
            System.Threading.Monitor.Enter(m_lockImpl);
            

            bool result;
            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;
                
                bool lastChild = Module1.hwe(m_impl);
                *(bool *)((nint)m_impl + 692L) = lastChild;

                System.Threading.Monitor.Exit(m_lockImpl);
                result = lastChild;
            }

            return result;
        }

        /// <summary>
        /// Returns a new Xml for the pointer from Module1.hvr. A loop walking siblings therefore
        /// receives a fresh object per step and ends when null comes back.
        /// </summary>
        public unsafe Xml NextSibling()
        {
            Xml result = null;
            System.Threading.Monitor.Enter(m_lockImpl);

            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                ClsXml *clsXml = Module1.hvr(m_impl);
                if (clsXml != (ClsXml *)0) {
                    *(sbyte *)((nint)m_impl + 692L) = 1;
                }

                if (clsXml != (ClsXml *)0) {
                    result = new Xml((void *)clsXml);
                }

                System.Threading.Monitor.Exit(m_lockImpl);
            }

            return result;
        }

        /// <summary>
        /// Bool counterpart of NextSibling, forwarding the result of Module1.hvq and storing it at
        /// 692.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool NextSibling2()
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            bool result;
            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                bool nextSibling = Module1.hvq(m_impl);
                *(bool *)((nint)m_impl + 692L) = nextSibling;

                System.Threading.Monitor.Exit(m_lockImpl);
                result = nextSibling;
            }

            return result;
        }

        /// <summary>
        /// Mirror of NextSibling using Module1.hvn. A zero pointer gives null and leaves 0 at 692.
        /// </summary>
        public unsafe Xml PreviousSibling()
        {
            Xml result = null;
            System.Threading.Monitor.Enter(m_lockImpl);

            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                ClsXml *clsXml = Module1.hvn(m_impl);
                if (clsXml != (ClsXml *)0) {
                    *(sbyte *)((nint)m_impl + 692L) = 1;
                }

                if (clsXml != (ClsXml *)0) {
                    result = new Xml((void *)clsXml);
                }

                System.Threading.Monitor.Exit(m_lockImpl);
            }

            return result;
        }

        /// <summary>
        /// Bool counterpart of PreviousSibling via Module1.hvm, with the same flag handling as
        /// NextSibling2.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool PreviousSibling2()
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            bool result;
            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                bool previousSibling = Module1.hvm(m_impl);
                *(bool *)((nint)m_impl + 692L) = previousSibling;

                System.Threading.Monitor.Exit(m_lockImpl);
                result = previousSibling;
            }

            return result;
        }

        /// <summary>
        /// Returns the bool from Module1.hvi and stores it at 692. False also comes back, without
        /// touching 692, when the guard fails.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool RemoveAllAttributes()
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            bool result;
            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                bool removeAllAttributes = Module1.hvi(m_impl);
                *(bool *)((nint)m_impl + 692L) = removeAllAttributes;

                System.Threading.Monitor.Exit(m_lockImpl);
                result = removeAllAttributes;
            }

            return result;
        }

        /// <summary>
        /// Void, like Clear: Module1.hvh runs, and the flag at 692 is set to 1 afterwards whatever
        /// it did.
        /// </summary>
        public unsafe void RemoveAllChildren()
        {
            System.Threading.Monitor.Enter(m_lockImpl);
            
            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;
                Module1.hvh(m_impl);
                *(sbyte *)((nint)m_impl + 692L) = 1;
                System.Threading.Monitor.Exit(m_lockImpl);
            }
        }

        /// <summary>
        /// index is forwarded with no range check on this side, and any check happens in
        /// Module1.hve. Its outcome is not reported, because the flag is set to 1 unconditionally.
        /// </summary>
        public unsafe void RemoveChildByIndex(int index)
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;
                Module1.hve(m_impl, index);
                *(sbyte *)((nint)m_impl + 692L) = 1;
                System.Threading.Monitor.Exit(m_lockImpl);
            }
        }

        /// <summary>
        /// Calls Module1.hvc for this node. m_impl is not reassigned, so this wrapper keeps the
        /// same pointer afterwards.
        /// </summary>
        public unsafe void RemoveFromTree()
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;
                Module1.hvc(m_impl);
                *(sbyte *)((nint)m_impl + 692L) = 1;
                System.Threading.Monitor.Exit(m_lockImpl);
            }
        }

        /// <summary>
        /// ascending is marshalled as a one-byte bool and passed to Module1.huk. The method reports
        /// nothing and leaves 1 at 692 after the call.
        /// </summary>
        public unsafe void SortByContent([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool ascending)
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;
                Module1.huk(m_impl, ascending);
                *(sbyte *)((nint)m_impl + 692L) = 1;
                System.Threading.Monitor.Exit(m_lockImpl);
            }
        }

        /// <summary>
        /// Same flow as SortByContent, but the ascending flag goes to Module1.huj.
        /// </summary>
        public unsafe void SortByTag([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool ascending)
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;
                Module1.huj(m_impl, ascending);
                *(sbyte *)((nint)m_impl + 692L) = 1;
                System.Threading.Monitor.Exit(m_lockImpl);
            }
        }

        /// <summary>
        /// Returns the bool from Module1.hty and writes it at 692. A failed guard also returns
        /// false, so false alone does not show whether native code ran.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool UnzipContent()
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            bool result;
            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                bool unzipContent = Module1.hty(m_impl);
                *(bool *)((nint)m_impl + 692L) = unzipContent;

                System.Threading.Monitor.Exit(m_lockImpl);
                result = unzipContent;
            }

            return result;
        }

        /// <summary>
        /// Same bool pattern through Module1.htx: the byte at 692 is cleared, then set to the
        /// returned value.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool UnzipTree()
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            bool result;
            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                bool unzipTree = Module1.htx(m_impl);
                *(bool *)((nint)m_impl + 692L) = unzipTree;

                System.Threading.Monitor.Exit(m_lockImpl);
                result = unzipTree;
            }

            return result;
        }

        /// <summary>
        /// Same bool pattern through Module1.htq, with the return value mirrored into the byte at
        /// 692.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool ZipContent()
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            bool result;
            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                bool zipContent = Module1.htq(m_impl);
                *(bool *)((nint)m_impl + 692L) = zipContent;

                System.Threading.Monitor.Exit(m_lockImpl);
                result = zipContent;
            }

            return result;
        }

        /// <summary>
        /// Same bool pattern through Module1.htp; a null pointer or an offset-688 mismatch returns
        /// false before any native call.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool ZipTree()
        {
            System.Threading.Monitor.Enter(m_lockImpl);

            bool result;
            if (m_impl == (ClsXml *)0) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else if (*(int *)((nint)m_impl + 688L) != -1726921558) {
                System.Threading.Monitor.Exit(m_lockImpl);
                result = false;
            } else {
                *(sbyte *)((nint)m_impl + 692L) = 0;

                bool zipTree = Module1.htp(m_impl);
                *(bool *)((nint)m_impl + 692L) = zipTree;

                System.Threading.Monitor.Exit(m_lockImpl);
                result = zipTree;
            }

            return result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // True, passed by the public Dispose, runs iue; false runs iuf.
            if (disposing)
            {
                iue();
            }
            else
            {
                iuf();
            }
        }

        public void Dispose()
        {
            // Runs the managed-disposal path first, then SuppressFinalize tells the runtime not to
            // call a finalizer on this object.
            Dispose(true);
            System.GC.SuppressFinalize((object)this);
        }
    }
}
