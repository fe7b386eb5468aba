/*
 * Holds four integer vertex indices for one face, all set by the constructor and left as public
 * mutable fields.
 */
namespace StochasticUta
{
    public class Face
    {
        public int VertexA;
        public int VertexB;
        public int VertexC;
        public int VertexD;

        public Face(int vertexA, int vertexB, int vertexC, int vertexD)
        {
            VertexA = vertexA;
            VertexB = vertexB;
            VertexC = vertexC;
            VertexD = vertexD;
        }
    }
}
