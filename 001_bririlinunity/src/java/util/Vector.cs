// Stand-in for java.util.Vector (raw, untyped elements).
namespace java.util{
    public class Vector : Vector<object>{
    }
}
