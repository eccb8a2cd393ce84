/*
 * Draws debug shapes by breaking each into edge segments and sending every segment through
 * DrawLine, a wrapper for Debug.DrawLine with its default one-frame duration. DrawCube reuses the
 * vector form of DrawRect for its two faces and adds four joining lines.
 */
using UnityEngine;

public class DrawArea
{
    public DrawArea(Vector3 min, Vector3 max)
    {
    }

    public void DrawLine(Vector3 a, Vector3 b, Color c)
    {
        Debug.DrawLine(a, b, c);
    }

    public void DrawRay(Vector3 start, Vector3 dir, Color c)
    {
        Debug.DrawRay(start, dir, c);
    }

    /// <summary>
    /// Draws the rectangle lying in the plane x = a.x, spanning a.y..b.y and a.z..b.z; b.x is never
    /// read. For a = (1,0,0) and b = (9,2,3) the corners are (1,0,0), (1,0,3), (1,2,0) and (1,2,3).
    /// </summary>
    public void DrawRect(Vector3 a, Vector3 b, Color c)
    {
        DrawLine(a, new Vector3(a.x, a.y, b.z), c);
        DrawLine(a, new Vector3(a.x, b.y, a.z), c);
        DrawLine(new Vector3(a.x, a.y, b.z), new Vector3(a.x, b.y, b.z), c);
        DrawLine(new Vector3(a.x, b.y, a.z), new Vector3(a.x, b.y, b.z), c);
    }

    /// <summary>
    /// Draws the axis-aligned rectangle spanning a and b in x and y, placed at the z halfway
    /// between them; a.z = 0 and b.z = 4 put it at z = 2.
    /// </summary>
    public void DrawDiamond(Vector3 a, Vector3 b, Color c)
    {
        float z = (a.z + b.z) / 2;

        DrawLine(new Vector3(a.x, a.y, z), new Vector3(a.x, b.y, z), c);
        DrawLine(new Vector3(a.x, a.y, z), new Vector3(b.x, a.y, z), c);
        DrawLine(new Vector3(b.x, a.y, z), new Vector3(b.x, b.y, z), c);
        DrawLine(new Vector3(a.x, b.y, z), new Vector3(b.x, b.y, z), c);
    }

    /// <summary>
    /// Draws the parallelogram with sides dirA and dirB from corner, closed at corner + dirA +
    /// dirB; directions that are not perpendicular give a skewed outline.
    /// </summary>
    public void DrawRect(Vector3 corner, Vector3 dirA, Vector3 dirB, Color c)
    {
        DrawLine(corner, corner + dirA, c);
        DrawLine(corner, corner + dirB, c);
        DrawLine(corner + dirA, corner + dirA + dirB, c);
        DrawLine(corner + dirB, corner + dirA + dirB, c);
    }

    /// <summary>
    /// Draws the twelve edges of the box spanned by three edge vectors: four on the near face, four
    /// on the face shifted by dirC, and four joining them.
    /// </summary>
    public void DrawCube(Vector3 corner, Vector3 dirA, Vector3 dirB, Vector3 dirC, Color c)
    {
        // Near face
        DrawRect(corner, dirA, dirB, c);

        // Edges joining the near face to the far face
        DrawLine(corner, corner + dirC, c);
        DrawLine(corner + dirA, corner + dirA + dirC, c);
        DrawLine(corner + dirB, corner + dirB + dirC, c);
        DrawLine(corner + dirA + dirB, corner + dirA + dirB + dirC, c);

        // Far face
        DrawRect(corner + dirC, dirA, dirB, c);
    }
}
