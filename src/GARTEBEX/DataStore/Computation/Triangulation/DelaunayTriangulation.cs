/*
 * Builds a constrained Delaunay triangulation of one or more closed boundary rings, optional hole
 * rings and loose interior points, and returns the triangles together with their vertex index
 * triples. Every public overload replaces null arguments with empty lists and ends in the
 * multi-ring Point2 overload. That overload flattens the input into one indexed point list with
 * closed index loops as constraints. It inserts the points one at a time into an enclosing
 * triangle using a Lawson walk and circumcircle flips, then repeatedly cuts out triangles crossed
 * by a constraint and re-triangulates both sides. Triangles form a doubly linked list with
 * per-edge neighbour links that every step keeps consistent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Geometry.Shape;

namespace GARTEBEX.DataStore.Computation.Triangulation
{
    /// <summary>
    /// Class of Delaunay Triangulation.
    /// </summary>
    public static class DelaunayTriangulation
    {
        #region Public Methods

        /// <summary>
        /// Calculate Delaunay Triangulation in 2D.
        /// </summary>
        /// <param name="boundaryPoints"></param>
        /// <param name="includePoints"></param>
        /// <param name="holeBoundaryPoints"></param>
        /// <returns></returns>
        public static IEnumerable<Triangle2> Calculate(IEnumerable<Point2> boundaryPoints, IEnumerable<Point2> includePoints = null, IEnumerable<IEnumerable<Point2>> holeBoundaryPoints = null)
        {
            // A null argument is treated as an empty sequence, so a call with only nulls ends with
            // an empty result rather than an exception.
            if (boundaryPoints == null)
                boundaryPoints = new List<Point2>();
            if (includePoints == null)
                includePoints = new List<Point2>();
            if (holeBoundaryPoints == null)
                holeBoundaryPoints = new List<IEnumerable<Point2>>();

            // Wrapping the ring in an array gives it the type IEnumerable<Point2>[], so overload
            // resolution picks the multi-ring overload; the index triples that overload produces
            // are discarded here.
            return Calculate(new[] { boundaryPoints }, out var triangleIndices, includePoints, holeBoundaryPoints);
        }

        /// <summary>
        /// Calculate Delaunay Triangulation in 2D.
        /// </summary>
        /// <param name="boundaryPoints"></param>
        /// <param name="triangleVertices"></param>
        /// <param name="includePoints"></param>
        /// <param name="holeBoundaryPoints"></param>
        /// <returns></returns>
        public static IEnumerable<Triangle2> Calculate(IEnumerable<Point2> boundaryPoints, out IEnumerable<int[]> triangleVertices,
            IEnumerable<Point2> includePoints = null, IEnumerable<IEnumerable<Point2>> holeBoundaryPoints = null)
        {
            if (boundaryPoints == null)
                boundaryPoints = new List<Point2>();
            if (includePoints == null)
                includePoints = new List<Point2>();
            if (holeBoundaryPoints == null)
                holeBoundaryPoints = new List<IEnumerable<Point2>>();

            // Same forwarding as the overload above, but the index triples reach the caller. They
            // index boundary points first, then hole points, then include points, counting only
            // rings of three or more points.
            return Calculate(new[] { boundaryPoints }, out triangleVertices, includePoints, holeBoundaryPoints);
        }

        /// <summary>
        /// Calculate Delaunay Triangulation in 2D.
        /// </summary>
        /// <param name="boundaryPoints"></param>
        /// <param name="includePoints"></param>
        /// <param name="holeBoundaryPoints"></param>
        /// <returns></returns>
        public static IEnumerable<Triangle2> Calculate(IEnumerable<IEnumerable<Point2>> boundaryPoints, IEnumerable<Point2> includePoints = null,
            IEnumerable<IEnumerable<Point2>> holeBoundaryPoints = null)
        {
            // Null arguments are left for the called overload to normalize; the index triples go
            // to a discard.
            return Calculate(boundaryPoints, out var _, includePoints, holeBoundaryPoints);
        }

        /// <summary>
        /// Calculate Delaunay Triangulation in 2D.
        /// </summary>
        /// <param name="boundaryPoints"></param>
        /// <param name="triangleVertices"></param>
        /// <param name="includePoints"></param>
        /// <param name="holeBoundaryPoints"></param>
        /// <returns></returns>
        public static IEnumerable<Triangle2> Calculate(IEnumerable<IEnumerable<Point2>> boundaryPoints, out IEnumerable<int[]> triangleVertices,
            IEnumerable<Point2> includePoints = null, IEnumerable<IEnumerable<Point2>> holeBoundaryPoints = null)
        {
            // The same list object is returned on the early exits, so it is empty when there are
            // fewer than three points.
            var calculatedMesh = new List<Triangle2>();

            // Normalizing to empty lists keeps the Count and ElementAt calls below from receiving
            // null.
            if (boundaryPoints == null)
                boundaryPoints = new List<List<Point2>>();
            if (includePoints == null)
                includePoints = new List<Point2>();
            if (holeBoundaryPoints == null)
                holeBoundaryPoints = new List<IEnumerable<Point2>>();

            // Convert Points
            var inputBoundaryPoints = new List<List<Point2>>();
            // Each ring is materialized into its own List, so the later steps work on lists.
            // Count() and ElementAt(k) enumerate a non-collection source again on every call, so a
            // lazily generated sequence is evaluated repeatedly here.
            for (int k = 0; k < boundaryPoints.Count(); k++)
            {
                inputBoundaryPoints.Add(new List<Point2>(boundaryPoints.ElementAt(k)));
            }
            var inputIncludePoints = new List<Point2>(includePoints);
            var inputHoleBoundaryPoints = new List<List<Point2>>();
            for (int k = 0; k < holeBoundaryPoints.Count(); k++)
            {
                inputHoleBoundaryPoints.Add(new List<Point2>(holeBoundaryPoints.ElementAt(k)));
            }

            // Generate Point and TriConstraint
            List<Point2> points;
            List<List<int>> constraint;
            // Afterwards, points holds the boundary vertices, then the hole vertices, then the
            // include points, and constraint holds one closed index loop per ring. For example, a
            // 4-point boundary and a 3-point hole give the loops {0,1,2,3,0} and {4,5,6,4}.
            GenerateInputData(inputBoundaryPoints, inputIncludePoints, inputHoleBoundaryPoints, out points, out constraint);

            // Confirm that there are at least three different points.
            if (points.Count < 3)
            {
                // Both outputs are empty lists, not null.
                triangleVertices = new List<int[]>();
                return calculatedMesh;
            }
            else if (points.Count == 3)
            {
                var res = new List<int[]>();
                // The three points become one triangle with indices 0, 1, 2 in input order. This
                // triangle is returned without the orientation handling and without the inside and
                // outside filtering used for larger inputs.
                res.Add(new[] { 0, 1, 2 });
                triangleVertices = res;
                calculatedMesh.Add(new Triangle2(points));
                return calculatedMesh;
            }

            // Super Triangle
            AddSuperTriangleToPoints(ref points);

            // Define Head Triangle
            var head = new DelaunayTriangle(points, new[] { points.Count - 3, points.Count - 2, points.Count - 1 });
            // The enclosing triangle uses the last three indices, and the insertion loop stops
            // before them. head remains the first list node during insertion because AddPoint
            // reuses the split triangle object as the first of its replacements, and flips only
            // rewrite vertices and links. initCheckTri carries the triangle that received the
            // previous point, so each walk starts near it.
            var initCheckTri = head;

            // Incremental Triangulation and Lawson Triangle Detection
            for (int k = 0; k < points.Count - 3; k++)
            {
                // The walk returns the triangle that contains points[k], or null when it walks off
                // the current hull. A null result skips AddPoint through the ?. operator.
                initCheckTri = lawsonTriangleDetection(points, initCheckTri, points[k]);
                initCheckTri?.AddPoint(k, points, constraint);
            }

            // Crossed Tri and Edge
            int loopCount = 0;
            while (true)
            {
                // The pass limit is twice the point count, which includes the three enclosing
                // points. Each pass handles at most one crossed constraint segment.
                if (loopCount > 2 * points.Count)
                    break;

                List<DelaunayTriangle> crossTri;
                List<int> crossEdge;
                // Each pass rescans all constraint loops and takes only the first segment that
                // some triangle edge properly crosses. crossEdge comes back as {end, start} of
                // that segment, or null when no crossing is found.
                GetCrossTriConstraint(points, head, constraint, out crossTri, out crossEdge);
                // The distinct vertices of all crossed triangles, together with the segment, bound
                // the cavity that is rebuilt below.
                List<int> crossTriVtx = ExtractVerticesFromTri(crossTri);

                // List Upper and Lower Vertex
                List<int> upperVtx, lowerVtx;
                // The cavity vertices are split by the side of the segment on which they lie. Both
                // lists then also end with the two segment endpoints, so each side describes its
                // own polygon.
                GetUpperAndLowerVtx(points, crossEdge, crossTriVtx, out upperVtx, out lowerVtx);

                // Remove Crossed Tri and Adj Triangles
                List<DelaunayTriangle> adjTris;
                // The crossed triangles are unlinked from the list and from their neighbours.
                // adjTris keeps the surviving neighbours so the new triangles can be stitched to
                // them. With no crossing the list is empty and nothing changes.
                RemoveCrossTriAndExtractOuterEdge(crossTri, ref head, out adjTris);

                // Create Upper-Bounded Triangle and Lower-Bounded Triangle
                if (crossEdge == null)
                    break;
                // Each side is re-triangulated and appended at the list tail. The lower triangles
                // are therefore appended after the upper ones.
                var upperHead = AddInnerVertices(points, crossEdge, upperVtx, adjTris, head);
                var lowerHead = AddInnerVertices(points, crossEdge, lowerVtx, adjTris, head);

                // Complete Triangles of Upper and Lower Triangles
                UpdateLocalAdjacentsLU(upperHead, lowerHead);

                loopCount++;
            }

            // Delete Super Triangle
            head = RemoveSuperTriangle(head, ref points);

            // Delete Outer Triangles
            head = RemoveOuterTriangles(head, points, inputBoundaryPoints, inputHoleBoundaryPoints, constraint);

            // After the enclosing triangle is removed, indices refer only to input points. Each
            // triple therefore maps directly into points, and the triples line up one to one with
            // the returned triangles.
            var triVertices = new List<int[]>();
            for (var tri = head; tri != null; tri = tri.Next)
            {
                triVertices.Add(new int[]{tri.VertexID[0], tri.VertexID[1], tri.VertexID[2]});
                calculatedMesh.Add(new Triangle2(new []
                {
                    points[tri.VertexID[0]],
                    points[tri.VertexID[1]],
                    points[tri.VertexID[2]]
                }));
            }

            triangleVertices = triVertices;

            return calculatedMesh;
        }
        #nullable enable
        /// <summary>
        /// Calculate Delaunay Triangulation in 3D.<para/>
        /// The triangulation is computed on the XY projection of the points.
        /// </summary>
        /// <param name="boundaryPoints"></param>
        /// <param name="includePoints"></param>
        /// <param name="holeBoundaryPoints"></param>
        /// <returns></returns>
        public static IEnumerable<Triangle3> Calculate(IEnumerable<Point3> boundaryPoints, IEnumerable<Point3>? includePoints = null,
            IEnumerable<IEnumerable<Point3>>? holeBoundaryPoints = null)
        {
            // Forwards to the index-returning overload and discards the triples.
            return Calculate(boundaryPoints, out var _, includePoints, holeBoundaryPoints);
        }

        /// <summary>
        /// Calculate Delaunay Triangulation in 3D.<para/>
        /// The triangulation is computed on the XY projection of the points.
        /// </summary>
        /// <param name="boundaryPoints"></param>
        /// <param name="triangleVertices"></param>
        /// <param name="includePoints"></param>
        /// <param name="holeBoundaryPoints"></param>
        /// <returns></returns>
        public static IEnumerable<Triangle3> Calculate(IEnumerable<Point3> boundaryPoints, out IEnumerable<int[]> triangleVertices,
            IEnumerable<Point3>? includePoints = null, IEnumerable<IEnumerable<Point3>>? holeBoundaryPoints = null)
        {
            if (boundaryPoints == null)
                boundaryPoints = new List<Point3>();
            if (includePoints == null)
                includePoints = new List<Point3>();
            if (holeBoundaryPoints == null)
                holeBoundaryPoints = new List<IEnumerable<Point3>>();

            // Convert Each points to Point2 for calculation
            var boundary = boundaryPoints.Select(x => new Point2(x.X, x.Y)).ToList();
            // Only X and Y take part in the triangulation; Z is recovered afterwards through the
            // vertex indices.
            var include = includePoints.Select(x => new Point2(x.X, x.Y)).ToList();
            var holeBoundary = new List<List<Point2>>();
            foreach (var hb in holeBoundaryPoints)
            {
                holeBoundary.Add(hb.Select(x => new Point2(x.X, x.Y)).ToList());
            }

            // Calculate Delaunay Triangulation
            Calculate(boundary, out triangleVertices, include, holeBoundary);

            // The Point3 list is built in the order boundary, holes, include points, which is the
            // order in which GenerateInputData numbers the 2D points. Each returned index
            // therefore picks an original 3D point together with its Z value.
            var mesh = new List<Point3>(boundaryPoints);
            if (holeBoundaryPoints != null)
            {
                foreach (var hp in holeBoundaryPoints)
                {
                    mesh.AddRange(hp);
                }
            }
            if (includePoints != null)
                mesh.AddRange(includePoints);

            // Convert Point2 to Point3
            var res = new List<Triangle3>();
            for (int i = 0; i < triangleVertices.Count(); i++)
            {
                var tri = triangleVertices.ElementAt(i);
                var p1 = mesh[tri[0]];
                var p2 = mesh[tri[1]];
                var p3 = mesh[tri[2]];
                var newTri = new Triangle3(new[] { p1, p2, p3 });
                res.Add(newTri);
            }

            return res;
        }

        #endregion
        #nullable restore

        #region Private Methods (DCEL)

        /// <summary>
        /// Make the adjacent relation.
        /// </summary>
        /// <param name="upperHead"></param>
        /// <param name="lowerHead"></param>
        private static void UpdateLocalAdjacentsLU(DelaunayTriangle upperHead, DelaunayTriangle lowerHead)
        {
            // Nothing is joined when either side produced no triangles.
            if (upperHead == null || lowerHead == null)
            {
                return;
            }
            var lowerAry = new List<DelaunayTriangle>();
            // The lower triangles are gathered by following Next from lowerHead. They were
            // appended last, so this walk runs to the end of the list.
            for (var lower = lowerHead; lower != null; lower = lower.Next)
            {
                lowerAry.Add(lower);
            }

            // Iterating from upperHead also passes over the lower triangles linked after it. Only
            // edges that still lack a neighbour are tried against lowerAry.
            UpdateLocalAdjacents(upperHead, lowerAry);
        }

        /// <summary>
        /// Adding .Next related list and calculate triangulation.
        /// </summary>
        /// <param name="points"></param>
        /// <param name="crossEdge"></param>
        /// <param name="localVtx"></param>
        /// <param name="adjTris"></param>
        /// <param name="head"></param>
        /// <returns></returns>
        private static DelaunayTriangle AddInnerVertices(List<Point2> points, List<int> crossEdge, List<int> localVtx,
            List<DelaunayTriangle> adjTris, DelaunayTriangle head)
        {
            // Sorting vertices
            var midpoint = 0.5 * (points[crossEdge[0]] + points[crossEdge[1]]);
            // Sorting by Atan2 angle around the segment midpoint orders a side's vertices around
            // it. For example, endpoints (0,0) and (2,0) give the midpoint (1,0). The vertices
            // (2,0), (1,1) and (0,0) then have angles 0, π/2 and π and are sorted in that order. A
            // lower vertex (1,-1) at -π/2 sorts before (2,0).
            localVtx.Sort((val1, val2) =>
            {
                double angle1 = Math.Atan2((points[val1].Y - midpoint.Y).Comp, (points[val1].X - midpoint.X).Comp);
                double angle2 = Math.Atan2((points[val2].Y - midpoint.Y).Comp, (points[val2].X - midpoint.X).Comp);
                if (angle1 - angle2 > 0)
                    return 1;
                else if (angle1 - angle2 < 0)
                    return -1;
                return 0;
            });

            // Draw new Edges
            var localHead = InnerTriangulation(points, localVtx);
            // A null local head means no triangle survived on this side. In that case nothing is
            // linked and null is returned.
            if (localHead != null)
            {
                // Connect Local Triangles

                UpdateLocalAdjacents(localHead, adjTris);

                // Connect next triangles to the head
                var tail = GetTail(head);
                // New triangles go after the current tail, so head itself is unchanged. GetTail
                // walks the whole list on every call.
                tail.Next = localHead;
                localHead.Prev = tail;
            }
            return localHead;
        }

        /// <summary>
        /// Connect the local triangles to the adjacent triangles sharing an edge.
        /// </summary>
        /// <param name="localHead"></param>
        /// <param name="adjTris"></param>
        private static void UpdateLocalAdjacents(DelaunayTriangle localHead, List<DelaunayTriangle> adjTris)
        {
            // Two triangles share an edge when one stores it as (a, b) and the other as (b, a),
            // because every triangle has the same orientation. For example, edge i from 4 to 7
            // matches a neighbour's edge k from 7 to 4. Both sides then record each other and each
            // other's edge index.
            for (var tri = localHead; tri != null; tri = tri.Next)
            {
                for (int i = 0; i < 3; i++)
                {
                    // Edges that already have a neighbour keep it.
                    if (tri.Adjacent[i] != null)
                        continue;
                    for (int j = 0; j < adjTris.Count; j++)
                    {
                        for (int k = 0; k < 3; k++)
                        {
                            if (tri.VertexID[i] == adjTris[j].VertexID[(k + 1) % 3] &&
                                tri.VertexID[(i + 1) % 3] == adjTris[j].VertexID[k])
                            {
                                tri.Adjacent[i] = adjTris[j];
                                adjTris[j].Adjacent[k] = tri;
                                tri.EdgeIDinAdjacent[i] = k;
                                adjTris[j].EdgeIDinAdjacent[k] = i;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get the last triangle of the list.
        /// </summary>
        /// <param name="head"></param>
        /// <returns></returns>
        private static DelaunayTriangle GetTail(DelaunayTriangle head)
        {
            // head must not be null. The walk follows Next to the last node, in time linear in the
            // list length.
            var tail = head;
            while (tail.Next != null)
            {
                tail = tail.Next;
            }
            return tail;
        }

        /// <summary>
        /// Exec Delaunay Triangulation (This refers to the previous stymesh code).
        /// </summary>
        /// <param name="points"></param>
        /// <param name="head"></param>
        /// <returns></returns>
        private static DelaunayTriangle lawsonTriangleDetection(List<Point2> points, DelaunayTriangle head, Point2 newPoint)
        {
            // First, search bad triangles following Lawson, and save the starting triangle.
            // 1. Start with given triangle, search edges of the triangle clockwise.
            // 2. If found edge is on convex hull, search next edge clockwise.
            // 3. When reach to the other triangle, If a newpoint is positioned clockwise of an edge, circle out.
            // To realize search tris clockwise, set vertices sequence left-handed

            // Search First
            DelaunayTriangle allPossibleTriangleDetection(List<Point2> points, DelaunayTriangle head, Point2 newPoint)
            {
                // This is the linear fallback. It returns the first triangle in the list whose
                // three edges all leave newPoint on the inner side or on the edge, or null after
                // the last node when none does.
                DelaunayTriangle temp = head;
                for (; temp != null; temp = temp.Next)
                {
                    bool isInside = true;
                    for (int vtx = 0; vtx < 3; vtx++)
                    {
                        var toPoint = new Vector2(points[temp.VertexID[vtx]], newPoint);
                        var toVtx = new Vector2(points[temp.VertexID[vtx]], points[temp.VertexID[(vtx + 1) % 3]]);
                        // The cross product of vertex→point and vertex→next vertex is positive
                        // only when the point lies strictly outside that edge, given the
                        // orientation Init enforces. A zero value, meaning the point is on the
                        // edge line, counts as inside.
                        if (toPoint.X * toVtx.Y - toPoint.Y * toVtx.X > 0)
                        {
                            isInside = false;
                            break;
                        }
                    }
                    if (isInside == true)
                    {
                        return temp;
                    }
                }
                return temp;
            };
            // A null start triangle yields null, so the point cannot be placed.
            if (head == null)
            {
                return null;
            }
            var checkTri = head;
            int checkEdge = 0;
            int maxLoop = points.Count * 2;    // the max triangulation num in the situation of all points are not connected.
            int loopCount = 0;
            allPossibleTriangleDetection(points, head, newPoint);
            while (true)
            {
                // When the walk exceeds the loop limit, the point is located by scanning the whole
                // list instead.
                if (loopCount > maxLoop)
                {
                    return allPossibleTriangleDetection(points, head, newPoint);
                }
                bool isFound = true;
                for (int i = 0; i < 3; i++)
                {
                    // Up to three edges are tested, starting at checkEdge. The first edge that has
                    // the point strictly outside moves the walk into the neighbour across it.
                    var toPoint = new Vector2(points[checkTri.VertexID[checkEdge]], newPoint);
                    var toVtx = new Vector2(points[checkTri.VertexID[checkEdge]],
                        points[checkTri.VertexID[(checkEdge + 1) % 3]]);

                    if (toPoint.X * toVtx.Y - toPoint.Y * toVtx.X > 0)
                    {
                        // In the neighbour, the shared edge has index EdgeIDinAdjacent, and
                        // testing starts one edge after it. Seen from the neighbour, the point
                        // already lies strictly on the inner side of the shared edge, so that edge
                        // needs no test.
                        var tempEdgeIDinAdj = checkTri.EdgeIDinAdjacent[checkEdge];
                        checkTri = checkTri.Adjacent[checkEdge];
                        checkEdge = (tempEdgeIDinAdj + 1) % 3;
                        isFound = false;
                        if (checkTri == null)
                        {
                            // Crossing an edge that has no neighbour means the point lies outside
                            // the current triangulation, so null is returned.
                            return null;
                        }
                        break;
                    }
                    checkEdge = (checkEdge + 1) % 3;
                }
                if (isFound == true) // all edges of the triangle record the point as new vertex
                {
                    // Return OK
                    return checkTri;
                }
                loopCount++;
            }
        }

        /// <summary>
        /// Calculate delaunay triangulation within a polygon and constraint.
        /// </summary>
        /// <param name="points"></param>
        /// <param name="innerVtx"></param>
        /// <returns></returns>
        private static DelaunayTriangle InnerTriangulation(List<Point2> points, List<int> innerVtx)
        {
            // Three vertices already form the only triangle; Init may swap two of them to fix the
            // orientation.
            if (innerVtx.Count == 3)
            {
                return new DelaunayTriangle(points, new[] { innerVtx[0], innerVtx[1], innerVtx[2] });
            }

            // Local Vertex
            var pos = new List<Point2>();
            // Positions are copied into a local list indexed 0..n-1 in sorted order, so the
            // polygon boundary is simply the loop 0, 1, …, n-1, 0.
            for (int i = 0; i < innerVtx.Count; i++)
            {
                pos.Add(points[innerVtx[i]]);
            }

            // Local Constraint
            var localCst = new List<int>();
            for (int i = 0; i < innerVtx.Count; i++)
            {
                localCst.Add(i);
            }
            // loop constraint when out of local.
            var locCst = new List<int>(localCst);
            // For two or more vertices the first and last local ids differ, so the loop is closed
            // by appending 0.
            if (locCst[0] != locCst[locCst.Count - 1])
            {
                locCst.Add(locCst[0]);
            }

            // Super Triangle
            AddSuperTriangleToPoints(ref pos);
            int posSize = pos.Count;

            // Bound Triangel Head
            var head = new DelaunayTriangle(pos, new[] { posSize - 3, posSize - 2, posSize - 1 });
            var checkTri = head;
            // Points are inserted as in the main triangulation. The local loop is the only
            // constraint, so a flip never removes a polygon side once it has become an edge.
            for (int i = 0; i < pos.Count - 3; i++)
            {
                checkTri = lawsonTriangleDetection(pos, checkTri, pos[i]);
                checkTri?.AddPoint(i, pos, new List<List<int>>() { locCst });
            }

            // Remove SuperTriangle
            head = RemoveSuperTriangle(head, ref pos);

            // Remove Triangles Out of Bounds
            head = RemoveOuterTrianglesForInnerTriangulation(head, locCst);

            // Update Indices
            for (var tri = head; tri != null; tri = tri.Next)
            {
                // Local ids are mapped back to the caller's global point indices, so the returned
                // triangles can be linked into the main list and matched against its neighbours.
                for (int i = 0; i < 3; i++)
                {
                    tri.VertexID[i] = innerVtx[tri.VertexID[i]];
                }
            }
            return head;
        }

        /// <summary>
        /// Remove Triangles out of bound in InnerDelaunay
        /// </summary>
        /// <param name="head"></param>
        /// <param name="cst"></param>
        /// <returns></returns>
        private static DelaunayTriangle RemoveOuterTrianglesForInnerTriangulation(DelaunayTriangle head, List<int> cst)
        {
            // posToLoc gets a vertex id when that id appears in the loop, ignoring the closing
            // duplicate, and 0 otherwise. After the enclosing triangle is removed every id lies in
            // 0..n-1, so posToLoc equals VertexID.
            var posToLoc = new int[3]; // the comparison between postion and local vertex id.
            for (var temp = head; temp != null;)
            {
                posToLoc = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < cst.Count - 1; j++)
                    {
                        if (temp.VertexID[i] == cst[j])
                        {
                            posToLoc[i] = cst[j];
                            break;
                        }
                    }
                }

                // The differences between consecutive ids around the triangle show whether its
                // stored orientation runs with or against the polygon's index order. For example,
                // ids (0,1,2) give 1, 1, -2, whose product is -2, and the triangle stays. Ids
                // (2,1,0) give -1, -1, 2, whose product is 2, and the triangle is removed.
                var sum = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    sum[i] = posToLoc[(i + 1) % 3] - posToLoc[i];
                }
                // Next is saved first because Remove clears it.
                var nextTemp = temp.Next;
                if (sum[0] * sum[1] * sum[2] > 0)
                {
                    head = temp.Remove(head);
                }
                temp = nextTemp;
            }

            return head;
        }

        /// <summary>
        /// Search in adjacents recursively and exec comparison with convex hull and constraint.
        /// </summary>
        /// <param name="head"></param>
        /// <param name="points"></param>
        /// <param name="boundaryPoints"></param>
        /// <param name="holeBoundaryPoints"></param>
        /// <param name="constraint"></param>
        /// <returns></returns>
        private static DelaunayTriangle RemoveOuterTriangles(DelaunayTriangle head, List<Point2> points, List<List<Point2>> boundaryPoints, List<List<Point2>> holeBoundaryPoints, List<List<int>> constraint)
        {
            // Get the tris relatd to cst
            List<DelaunayTriangle> extractSameClassAdj(DelaunayTriangle tri, List<List<int>> cst)
            {
                // The result holds neighbours that are still unclassified and are reached through
                // an edge that is not a constraint segment. The flood fill therefore never crosses
                // a boundary or hole ring.
                List<DelaunayTriangle> ary = new List<DelaunayTriangle>();
                for (int i = 0; i < 3; i++)
                {
                    if (tri.Adjacent[i] != null && !isOnBoundary(tri.VertexID[i], tri.VertexID[(i + 1) % 3], cst))
                    {
                        if (tri.Adjacent[i].IsToBeRemoved == null)
                        {
                            ary.Add(tri.Adjacent[i]);
                        }
                    }
                }
                return ary;
            }
            bool isOnBoundary(int v1, int v2, List<List<int>> cst)
            {
                // v1 and v2 form a constraint segment when they are consecutive in some loop, in
                // either direction. Each loop repeats its first index at the end, so the closing
                // pair is found through that repeated entry.
                for (int i = 0; i < cst.Count; i++)
                {
                    for (int j = 0; j < cst[i].Count; j++)
                    {
                        if (v1 == cst[i][j])
                        {
                            int constraintSize = cst[i].Count;
                            if (v2 == cst[i][(j + 1) % constraintSize] || v2 == cst[i][(j + constraintSize - 1) % constraintSize])
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }

            while (true)
            {
                // Each outer pass takes the first unclassified triangle in the list as the seed of
                // a new region.
                DelaunayTriangle headTemp = null;
                for (DelaunayTriangle temp = head; temp != null; temp = temp.Next)
                {
                    if (temp.IsToBeRemoved == null)
                    {
                        headTemp = temp;
                        break;
                    }
                }
                if (headTemp != null)
                {
                    // The seed's centroid decides the class of the whole region: the three
                    // vertices are summed and divided by 3. For example, (0,0), (3,0) and (0,3)
                    // give (1,1).
                    var temp = points[headTemp.VertexID[0]] + points[headTemp.VertexID[1]];
                    temp += points[headTemp.VertexID[2]];
                    var center = temp / 3.0;
                    // true means the centroid is outside every boundary or inside a hole; this
                    // value is copied to the whole region.
                    headTemp.IsToBeRemoved = !IsPointInsideOfBoundaries(center, boundaryPoints, holeBoundaryPoints);

                    // Next to Prev
                    var ary1 = extractSameClassAdj(headTemp, constraint);
                    var ary2 = new List<DelaunayTriangle>();
                    for (int i = 0; i < ary1.Count; i++)
                    {
                        ary2.Add(ary1[i]);
                        // Triangles are marked as soon as they are discovered, so
                        // extractSameClassAdj does not return them again and the stack eventually
                        // empties.
                        ary1[i].IsToBeRemoved = headTemp.IsToBeRemoved;
                    }

                    while (true)
                    {
                        // This is a depth-first fill. The last entry is popped, and its
                        // unclassified neighbours are pushed and given the seed's class.
                        if (ary2.Count == 0)
                            break;
                        var temp2 = ary2[ary2.Count - 1];
                        ary2.RemoveRange(ary2.Count - 1, 1);
                        // Next
                        ary1 = extractSameClassAdj(temp2, constraint);
                        for (int i = 0; i < ary1.Count; i++)
                        {
                            ary2.Add(ary1[i]);
                            ary1[i].IsToBeRemoved = headTemp.IsToBeRemoved;
                        }
                    }
                    // The outer loop repeats until no triangle is left unclassified.
                    continue;
                }
                break;
            }

            // Remove Outter Triangle
            for (DelaunayTriangle temp1 = head, temp2 = null; temp1 != null; temp1 = temp2)
            {
                // Next is read before Remove clears it.
                temp2 = temp1.Next;
                if (temp1.IsToBeRemoved != null)
                {
                    if (temp1.IsToBeRemoved == true)
                    {
                        head = temp1.Remove(head);
                    }
                }
            }

            return head;
        }

        private static bool IsPointInsideOfBoundaries(Point2 p, List<List<Point2>> boundaryPoints, List<List<Point2>> holeBoundaryPoints)
        {
            if (boundaryPoints == null)
                boundaryPoints = new List<List<Point2>>();
            if (holeBoundaryPoints == null)
                holeBoundaryPoints = new List<List<Point2>>();

            // Holes are checked first, so a point inside any hole counts as outside even when a
            // boundary also contains it. Otherwise, being inside any one boundary is enough.
            for (int i = 0; i < holeBoundaryPoints.Count; i++)
            {
                var boundary = holeBoundaryPoints[i];
                if (IsPointInsideOfBoundary(p, ref boundary))
                    return false;
            }

            for (int i = 0; i < boundaryPoints.Count; i++)
            {
                var boundary = boundaryPoints[i];
                if (IsPointInsideOfBoundary(p, ref boundary))
                    return true;
            }

            return false;
        }
        private static bool IsPointInsideOfBoundary(Point2 p, ref List<Point2> boundary)
        {
            // A point at the coordinate origin gives a zero length, and false is returned before
            // any edge is tested.
            var direction = new Vector2(p.X.Comp, p.Y.Comp);
            if (direction.Length == 0.0)
                return false;
            // The method counts crossings of a ray from p toward increasing X; an odd count means
            // inside. For example, take the square (0,0), (4,0), (4,4), (0,4) and p = (2,2). Only
            // the edge from (4,0) to (4,4) crosses, at x = 4 ≥ 2, so the count is 1 and p is
            // inside.
            var count = 0;
            var eps = 1e-10;

            for (int i = 0; i < boundary.Count; i++)
            {
                var ls = new LineSeg(boundary[i], boundary[((i + 1) % boundary.Count)]);
                var yStart = (ls.Start.Y - p.Y).Comp;
                var yEnd = (ls.End.Y - p.Y).Comp;
                // Offsets within eps are snapped to 0, so a vertex at p's height is treated as
                // lying exactly on the ray line.
                if (Math.Abs(yStart) < eps)
                {
                    yStart = 0.0;
                }
                if (Math.Abs(yEnd) < eps)
                {
                    yEnd = 0.0;
                }
                // When both ends are strictly above or strictly below p, the edge cannot meet the
                // ray.
                if (yEnd * yStart > 0.0)
                {
                    continue;
                }
                else if (Math.Abs((ls.Start.Y - ls.End.Y).Comp) < eps)
                {
                    continue;
                }
                else
                {
                    // crossPos is the X at which the edge's line meets the horizontal line through
                    // p; only crossings at or to the right of p count.
                    var crossPos = ls.CrossXpos(p.Y.Comp);
                    if (crossPos >= p.X)
                    {
                        // When tested point is just the vertex
                        if (Math.Abs(crossPos - ls.End.X.Comp) < eps)
                        {
                            // A crossing exactly at the edge's end vertex is not counted here.
                            // That vertex is the start of the next edge and is judged there.
                            if (Math.Abs((p.Y - ls.End.Y).Comp) < eps)
                            {
                                continue;
                            }
                        }
                        if (Math.Abs(crossPos - ls.Start.X.Comp) < eps)
                        {
                            if (Math.Abs((p.Y - ls.Start.Y).Comp) < eps)
                            {
                                // At the start vertex, the previous vertex and this edge's end are
                                // compared by height relative to it. If they are on the same side
                                // (product ≥ 0), the boundary only touches the ray and the
                                // crossing is skipped. Otherwise the boundary passes through, and
                                // the crossing counts once.
                                double prev;
                                if (i == 0)
                                {
                                    prev = boundary[boundary.Count - 1].Y.Comp;
                                }
                                else
                                {
                                    prev = boundary[i - 1].Y.Comp;
                                }
                                if ((ls.End.Y - ls.Start.Y).Comp * (prev - ls.Start.Y).Comp >= 0.0)
                                    continue;
                            }
                        }
                        count++;
                    }
                }
            }
            return count % 2 == 1;
        }

        /// <summary>
        /// Remove CrossTri and Extract adjacent triangles.
        /// </summary>
        /// <param name="crossTri"></param>
        /// <param name="head"></param>
        /// <param name="adjTris"></param>
        private static void RemoveCrossTriAndExtractOuterEdge(List<DelaunayTriangle> crossTri, ref DelaunayTriangle head, out List<DelaunayTriangle> adjTris)
        {
            // All neighbours are collected before any removal, because Remove clears the
            // triangle's Adjacent array and the neighbours' links back to it.
            var tempAdjTris = new List<DelaunayTriangle>();
            for (int i = 0; i < crossTri.Count; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    tempAdjTris.Add(crossTri[i].Adjacent[j]);
                }
            }
            // Removal updates head when a crossed triangle was the first node.
            for (int i = 0; i < crossTri.Count; i++)
            {
                head = crossTri[i].Remove(head);
            }
            adjTris = new List<DelaunayTriangle>();
            for (int i = 0; i < tempAdjTris.Count; i++)
            {
                var tri = tempAdjTris[i];
                // Neighbours that were themselves crossed are now marked removed and are left out,
                // as are hull edges with no neighbour. A neighbour shared by two crossed triangles
                // appears twice.
                if (tri != null && tri.IsRemoved == false)
                {
                    adjTris.Add(tri);
                }
            }
        }

        /// <summary>
        /// Exctact vertices from tris.
        /// </summary>
        /// <param name="triAry"></param>
        /// <returns></returns>
        private static List<int> ExtractVerticesFromTri(List<DelaunayTriangle> triAry)
        {
            var triVtx = new List<int>();
            for (int i = 0; i < triAry.Count; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    triVtx.Add(triAry[i].VertexID[j]);
                }
            }
            // Duplicates come from shared vertices, and the result is distinct and ascending. For
            // example, triangles (1,5,3) and (3,5,8) give 1, 3, 5, 8.
            triVtx = triVtx.Distinct().ToList();
            triVtx.Sort();
            return triVtx;
        }

        /// <summary>
        /// Remvoe triangle related to super triangle.
        /// </summary>
        /// <param name="head"></param>
        /// <param name="points"></param>
        /// <returns></returns>
        private static DelaunayTriangle RemoveSuperTriangle(DelaunayTriangle head, ref List<Point2> points)
        {
            // A triangle is dropped when any of its vertices is one of the last three indices,
            // which are the enclosing triangle's points.
            for (DelaunayTriangle temp = head; temp != null;)
            {
                var isRelated = false;
                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        if (temp.VertexID[i] == points.Count - 1 - j)
                        {
                            isRelated = true;
                            break;
                        }
                    }
                }
                if (isRelated == true)
                {
                    if (temp == head)
                    {
                        // When the head goes, the new head is also the next triangle to examine.
                        head = temp.Remove(head);
                        temp = head;
                    }
                    else
                    {
                        var tempNext = temp.Next;
                        // For a triangle other than the head, the head does not change, so
                        // Remove's result is not needed.
                        temp.Remove(head);
                        temp = tempNext;
                    }
                }
                else
                {
                    temp = temp.Next;
                }
            }
            // The three enclosing points are removed afterwards. Because points is passed by ref,
            // the caller sees the shortened list, and its indices still match the remaining
            // triangles.
            points.RemoveRange(points.Count - 3, 3);
            return head;
        }

        /// <summary>
        /// This method extracts the vertices of points which are upper (clockwise) or lower (counter clockwise) on the constraint indicated by two point ids.
        /// </summary>
        /// <param name="points"></param>
        /// <param name="crossEdge"></param>
        /// <param name="vtx"></param>
        /// <param name="upperVtx"></param>
        /// <param name="lowerVtx"></param>
        private static void GetUpperAndLowerVtx(List<Point2> points, List<int> crossEdge, List<int> vtx, out List<int> upperVtx, out List<int> lowerVtx)
        {
            upperVtx = new List<int>();
            lowerVtx = new List<int>();

            if (crossEdge != null)
            {
                // crossEdge holds {end, start}, so startPos runs from the segment start to its
                // end, and each vertex is taken relative to the start.
                Point2 startPos = points[crossEdge[0]] - points[crossEdge[1]];
                for (int i = 0; i < vtx.Count; i++)
                {
                    if (vtx[i] == crossEdge[0] || vtx[i] == crossEdge[1])
                        continue;
                    Point2 clickedPos = points[vtx[i]] - points[crossEdge[1]];
                    // A negative cross product sends the vertex to upperVtx; zero or positive,
                    // which includes collinear vertices, sends it to lowerVtx. For example, with
                    // start (0,0) and end (2,0), vertex (1,1) gives 2·1 − 0·1 = 2 and goes to
                    // lowerVtx, while vertex (1,-1) gives -2 and goes to upperVtx.
                    if (startPos.X.Comp * clickedPos.Y.Comp - startPos.Y.Comp * clickedPos.X.Comp < 0)
                    {
                        upperVtx.Add(vtx[i]);
                    }
                    else
                    {
                        lowerVtx.Add(vtx[i]);
                    }
                }
                // Both endpoints are appended to each side, so each list has the segment as one
                // side of its polygon. When crossEdge is null, both lists stay empty.
                upperVtx.Add(crossEdge[0]);
                upperVtx.Add(crossEdge[1]);
                lowerVtx.Add(crossEdge[0]);
                lowerVtx.Add(crossEdge[1]);
            }
        }

        /// <summary>
        /// Search Crossed triangles and the constraint.
        /// </summary>
        /// <param name="points"></param>
        /// <param name="head"></param>
        /// <param name="constraint"></param>
        /// <param name="crossTri"></param>
        /// <param name="crossEdge"></param>
        private static void GetCrossTriConstraint(List<Point2> points, DelaunayTriangle head, List<List<int>> constraint, out List<DelaunayTriangle> crossTri, out List<int> crossEdge)
        {
            // list points to Tri
            List<List<DelaunayTriangle>> makePointToTri(List<Point2> pos, DelaunayTriangle htri)
            {
                // Index i of the result lists every triangle that has point i as a vertex. The map
                // is rebuilt on every call because triangles change between passes.
                List<List<DelaunayTriangle>> pToTri = new List<List<DelaunayTriangle>>();
                for (int i = 0; i < pos.Count; i++)
                {
                    pToTri.Add(new List<DelaunayTriangle>());
                }

                for (var temp = htri; temp != null; temp = temp.Next)
                {
                    pToTri[temp.VertexID[0]].Add(temp);
                    pToTri[temp.VertexID[1]].Add(temp);
                    pToTri[temp.VertexID[2]].Add(temp);
                }

                return pToTri;
            }

            // check whether constraint is cross to tris and list the crossing tri
            List<DelaunayTriangle> isEdgeCross(List<Point2> pos, List<List<DelaunayTriangle>> pointToTri, List<int> cst, int i)
            {
                var edgePos = new List<Point2> { pos[cst[i]], pos[cst[i + 1]] };
                DelaunayTriangle headTri = null;
                int retFlg = -1;
                for (int j = 0; j < pointToTri[cst[i]].Count; j++)
                {
                    headTri = pointToTri[cst[i]][j];
                    // Each triangle at the constraint's start vertex is tested until the one the
                    // edge leaves through is found.
                    retFlg = isTriAndEdgeCross(pos, headTri, edgePos);
                    if (retFlg >= 0)
                        break;
                }
                // An empty list means that no triangle around the start vertex has an edge crossed
                // by the segment.
                if (retFlg < 0)
                {
                    return (new List<DelaunayTriangle>());
                }
                else
                {
                    var crossedTri = new List<DelaunayTriangle>();
                    crossedTri.Add(headTri);
                    while (true)
                    {
                        if (retFlg < 0)
                            break;
                        // prevFlg is the index of the crossed edge inside the next triangle. The
                        // vertex opposite it, at (prevFlg + 2) % 3, ends the walk when it is the
                        // segment's end vertex.
                        var prevFlg = headTri.EdgeIDinAdjacent[retFlg];
                        headTri = headTri.Adjacent[retFlg];
                        crossedTri.Add(headTri);
                        if (headTri.VertexID[(prevFlg + 2) % 3] == cst[i + 1])
                        {
                            break;
                        }
                        // The entry edge is excluded, so the next crossed edge leads the walk
                        // onward.
                        retFlg = isTriAndEdgeCross(pos, headTri, edgePos, prevFlg);
                    }
                    return crossedTri;
                }
            }

            // check whether edge is crossed with tri.
            int isTriAndEdgeCross(List<Point2> points, DelaunayTriangle tri, List<Point2> edgePos, int except = -1)
            {
                var triPos = new List<Point2>() { new Point2(0.0, 0.0), new Point2(0.0, 0.0), new Point2(0.0, 0.0) };
                for (int i = 0; i < 3; i++)
                {
                    triPos[i] = points[tri.VertexID[i]];
                }
                for (int i = 0; i < 3; i++)
                {
                    // Edge i runs from vertex i to vertex i+1. The first crossed edge other than
                    // except is returned, or -1 when there is none.
                    if (isIntersect(edgePos, new[] { triPos[i], triPos[(i + 1) % 3] }))
                    {
                        if (i != except)
                        {
                            return i;
                        }
                    }
                }
                return -1;
            }

            bool isIntersect(List<Point2> s1, Point2[] s2)
            {
                // The method solves start1 + t·d1 = start2 + s·d2 with 2D cross products. deno is
                // zero for parallel segments, which never count as crossing.
                var s2s1 = s2[0] - s1[0];
                var s1s = s1[1] - s1[0];
                var s2s = s2[1] - s2[0];
                var deno = s1s.X.Comp * s2s.Y.Comp - s1s.Y.Comp * s2s.X.Comp;
                if (deno == 0.0)
                    return false;
                var s1Ratio = s2s1.X.Comp * s1s.Y.Comp - s2s1.Y.Comp * s1s.X.Comp;
                var s2Ratio = (s2s1.X.Comp * s2s.Y.Comp - s2s1.Y.Comp * s2s.X.Comp) / deno;
                var t1Ratio = s1Ratio / deno;
                var eps = 1e-5;
                // Both parameters must lie strictly inside (1e-5, 1 − 1e-5), so touching at or
                // near an endpoint does not count. For example, segment (0,0)-(2,2) against edge
                // (0,2)-(2,0) gives 0.5 and 0.5 and crosses. Against edge (0,0)-(2,0) the
                // parameters are 0, and it does not cross.
                if (s2Ratio - eps <= 0.0 ||
                    s2Ratio + eps >= 1.0 ||
                    t1Ratio - eps <= 0.0 ||
                    t1Ratio + eps >= 1.0) return false;
                return true;
            }

            crossTri = new List<DelaunayTriangle>();
            crossEdge = null;

            var pointToTri = makePointToTri(points, head);
            bool exitFlg = false;
            // Loops and segments are scanned in order, and the first crossed segment ends the
            // search.
            for (int i = 0; i < constraint.Count; i++)
            {
                for (int j = 0; j < constraint[i].Count - 1; j++)
                {
                    crossTri = isEdgeCross(points, pointToTri, constraint[i], j);
                    if (crossTri.Count > 0)
                    {
                        // The pair is stored end first, and the side that GetUpperAndLowerVtx
                        // calls upper depends on this order.
                        crossEdge = new List<int>() { constraint[i][j + 1], constraint[i][j] };
                        exitFlg = true;
                        break;
                    }
                }
                if (exitFlg)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Generate Input Data.
        /// </summary>
        /// <param name="inputBoundaryPoints"></param>
        /// <param name="inputIncludePoints"></param>
        /// <param name="inputHoleBoundaryPoints"></param>
        private static void GenerateInputData(List<List<Point2>> inputBoundaryPoints, List<Point2> inputIncludePoints, List<List<Point2>> inputHoleBoundaryPoints, out List<Point2> points, out List<List<int>> constraint)
        {
            // Rings with fewer than three points are dropped before numbering, so they take no
            // indices.
            inputBoundaryPoints = inputBoundaryPoints.Where(x => x.Count >= 3).ToList();
            inputHoleBoundaryPoints = inputHoleBoundaryPoints.Where(x => x.Count >= 3).ToList();

            // Points are numbered boundaries first, then holes, each in ring order.
            var pointsSet = new List<Point2>();
            foreach (var boundary in inputBoundaryPoints)
            {
                pointsSet.AddRange(boundary);
            }
            foreach (var holeBoundary in inputHoleBoundaryPoints)
            {
                pointsSet.AddRange(holeBoundary);
            }
            points = pointsSet;

            // Input Constraints
            var cst = new List<List<int>>();
            // num keeps counting across all rings, so each loop holds the global indices of its
            // own points.
            var num = 0;
            for (int i = 0; i < inputBoundaryPoints.Count; i++)
            {
                cst.Add(new List<int>());
                for (int j = 0; j < inputBoundaryPoints[i].Count; j++)
                {
                    cst[i].Add(num++);
                }

                // Loop cst
                cst[i].Add(cst[i][0]);
            }
            // Hole loops follow the boundary loops in the constraint list, starting at offset
            // cstNum.
            var cstNum = inputBoundaryPoints.Count;
            for (int i = 0; i < inputHoleBoundaryPoints.Count; i++)
            {
                cst.Add(new List<int>());
                for (int j = 0; j < inputHoleBoundaryPoints[i].Count; j++)
                {
                    cst[i + cstNum].Add(num++);
                }

                // Loop cst
                cst[i + cstNum].Add(cst[i + cstNum][0]);
            }

            constraint = cst;

            //Include points wll be added after cst loop.
            if (inputIncludePoints.Any())
            {
                // Include points take indices after all ring points and belong to no loop, so no
                // constraint segment ever touches them.
                points.AddRange(inputIncludePoints);
            }
        }

        /// <summary>
        /// Add super triangle to points.
        /// </summary>
        /// <param name="points"></param>
        private static void AddSuperTriangleToPoints(ref List<Point2> points)
        {
            // With no points, the list is replaced by three default-constructed points.
            if (!points.Any())
            {
                points = new List<Point2>() { new Point2(), new Point2(), new Point2() };
                return;
            }
            
            // The bounding box of all points is computed first.
            var point = points[0];
            var ymin = point.Y.Comp;
            var ymax = point.Y.Comp;
            var xmin = point.X.Comp;
            var xmax = point.X.Comp;


            for (int i = 1; i < points.Count; i++)
            {
                point = points[i];
                if (xmin > point.X.Comp)
                {
                    xmin = point.X.Comp;
                }
                if (xmax < point.X.Comp)
                {
                    xmax = point.X.Comp;
                }
                if (ymin > point.Y.Comp)
                {
                    ymin = point.Y.Comp;
                }
                if (ymax < point.Y.Comp)
                {
                    ymax = point.Y.Comp;
                }
            }
            // l is the longer box side, (dx, dy) is the box centre, and d is four times l. For
            // example, a box with x from 0 to 10 and y from 0 to 4 gives l = 10, centre (5,2) and
            // d = 40. The vertices are then about (-15, -9.547), (25, -9.547) and (5, 25.093),
            // which enclose the box. When all points coincide, l is 0 and the three points
            // coincide as well.
            var l = xmax - xmin > ymax - ymin ? xmax - xmin : ymax - ymin;
            double dx = (xmax - xmin) * 0.5 + xmin;
            double dy = (ymax - ymin) * 0.5 + ymin;
            double d = 4 * l;
            points.Add(new Point2(dx - 0.5 * d, dy - 0.2886666666666667 * d));
            points.Add(new Point2(dx + 0.5 * d, dy - 0.2886666666666667 * d));
            points.Add(new Point2(dx, dy + 0.5773333333333334 * d));
        }

        #endregion

        #region Inner Class & Structure

        // Circumcircle
        private class Circumcircle
        {
            public double S { get; }
            public double Radius { get; }
            public Point2 Center { get; }

            /// <summary>
            /// Side a is opposite p1, b is opposite p2 and c is opposite p3. S is the area by
            /// Heron's formula, and Radius is abc / (4S).
            /// </summary>
            public Circumcircle(Point2 p1, Point2 p2, Point2 p3)
            {
                var a = new Vector2(p2, p3).Length;
                var b = new Vector2(p3, p1).Length;
                var c = new Vector2(p1, p2).Length;
                var s = (a + b + c) * 0.5;
                S = Math.Sqrt(s * (s - a) * (s - b) * (s - c));
                Radius = a * b * c / (4 * S);

                // The centre uses barycentric weights a²(b² + c² − a²) and the matching terms for
                // the other vertices, whose sum is 16S². For example, p1 (0,0), p2 (2,0), p3 (0,2)
                // give a = √8, b = 2, c = 2 and S = 2. The weights 0, 32, 32 over 64 give the
                // centre (1,1), and the radius is 2·2·√8 / 8 = √2.
                var p = p1 * (a * a * (b * b + c * c - a * a));
                var q = p2 * (b * b * (c * c + a * a - b * b));
                var r = p3 * (c * c * (a * a + b * b - c * c));
                Center = (p + q + r) / (16.0 * S * S);
            }

        }

        // Line segment class
        private class LineSeg
        {
            private readonly double _a;
            private readonly double _b;
            private readonly double _c;

            public Point2 Start { get; }
            public Point2 End { get; }

            /// <summary>
            /// linesggment constructor
            /// </summary>
            /// <param name="start"></param>
            /// <param name="end"></param>
            public LineSeg(Point2 start, Point2 end)
            {
                // _a, _b and _c are the coefficients of the line a·x + b·y + c = 0 through both
                // ends: a is the Y change and b the negated X change. For example, (4,0) to (4,4)
                // gives a = 4, b = 0, c = -16.
                Start = start;
                End = end;

                _a = (end.Y - start.Y).Comp;
                _b = (start.X - end.X).Comp;
                _c = (end.X - start.X).Comp * start.Y.Comp - (end.Y - start.Y).Comp * start.X.Comp;
            }

            /// <summary>
            /// Check whether line segments are cross
            /// </summary>
            /// <param name="ls"></param>
            /// <returns></returns>
            public bool Intersect(LineSeg ls)
            {
                bool flag = false;
                double x11 = Start.X.Comp;
                double x12 = Start.X.Comp;
                double x21 = End.X.Comp;
                double x22 = End.X.Comp;
                double x31 = ls.Start.X.Comp;
                double x32 = ls.Start.X.Comp;
                double x41 = ls.End.X.Comp;
                double x42 = ls.End.X.Comp;
                double d = (x11 - x21) * (x32 - x12) + (x12 - x22) * (x11 - x31);
                double dt = (x11 - x21) * (x42 - x12) + (x12 - x22) * (x11 - x41);
                double l = (x31 - x41) * (x12 - x32) + (x32 - x42) * (x31 - x11);
                double lt = (x31 - x41) * (x22 - x32) + (x32 - x42) * (x31 - x21);
                if (d * dt <= 0 && l * lt <= 0 && (x12 - x22) / (x11 - x21) != (x32 - x42) / (x31 - x41))
                {
                    flag = true;
                }
                return flag;
            }

            /// <summary>
            /// Obtain the crossing position
            /// </summary>
            /// <param name="ls"></param>
            /// <returns></returns>
            public Point2 CrossPos(LineSeg ls)
            {
                var y = (_b * ls._c - ls._b * _c) / (_a * ls._b - ls._a * _b);
                var x = (ls._a * _c - _a * ls._c) / (_a * ls._b - ls._a * _b);

                return new Point2(y, x);
            }

            public double CrossXpos(double y)
            {
                // This solves a·x + b·y + c = 0 for x. For the segment from (4,0) to (4,4) at y =
                // 2, it gives (0 + 16) / 4 = 4.
                return (-_b * y - _c) / _a;
            }

            public double CrossYpos(double x)
            {
                return (-_a * x - _c) / _b;
            }
        }

        // Delaunay class
        private class DelaunayTriangle
        {
            /// <summary>
            /// Adjacent[i] is the triangle across edge i, which runs from VertexID[i] to
            /// VertexID[(i + 1) % 3]. It is null on the outside.
            /// </summary>
            public DelaunayTriangle[] Adjacent { get; set; }
            /// <summary>
            /// EdgeIDinAdjacent[i] is the index the same edge has inside Adjacent[i], or -1 when
            /// unset. The neighbour's link back is therefore
            /// Adjacent[i].Adjacent[EdgeIDinAdjacent[i]].
            /// </summary>
            public int[] EdgeIDinAdjacent { get; private set; }
            public int[] VertexID { get; private set; }
            public DelaunayTriangle Prev { get; set; }
            /// <summary>
            /// Prev and Next chain all live triangles into one list. Whoever holds the first node
            /// must take the value Remove returns when that node is removed.
            /// </summary>
            public DelaunayTriangle Next { get; set; }
            /// <summary>
            /// Remove sets this flag. A removed triangle keeps its vertex ids but loses its
            /// neighbours and list links.
            /// </summary>
            public bool IsRemoved { get; private set; } = false;
            public bool? IsToBeRemoved { get; set; } = null; // to remove : true, not remove : false, undefined : null

            public DelaunayTriangle(List<Point2> points, int[] indices)
            {
                Init(points, indices);
            }
            /// <summary>
            /// Init resets all links, which lets AddPoint reuse an existing object as one of its
            /// replacements.
            /// </summary>
            private void Init(List<Point2> points, int[] indices)
            {
                Adjacent = new[] { (DelaunayTriangle)null, (DelaunayTriangle)null, (DelaunayTriangle)null };
                EdgeIDinAdjacent = new[] { -1, -1, -1 };
                // indices is copied, so the triangle never shares the caller's array.
                VertexID = indices.ToArray();
                Prev = null;
                Next = null;
                var vecX = new Vector2(points[VertexID[1]], points[VertexID[0]]);
                var vecY = new Vector2(points[VertexID[2]], points[VertexID[0]]);
                // Both vectors use the same direction convention, so the sign equals that of (V1 −
                // V0) × (V2 − V0). When it is negative, vertices 1 and 2 are swapped, so every
                // triangle ends with a non-negative cross product. The edge-side tests and the
                // reversed-edge matching between neighbours interpret signs with this orientation.
                if (vecX.X * vecY.Y - vecX.Y * vecY.X < 0)
                {
                    var temp = VertexID[1];
                    VertexID[1] = VertexID[2];
                    VertexID[2] = temp;
                }
                IsRemoved = false;
            }

            public void AddPoint(int newPointID, List<Point2> points, List<List<int>> constraint)
            {
                // Links are copied before Init wipes them on this object.
                var oldAdjs = Adjacent.ToArray();
                var oldAdjsEdge = EdgeIDinAdjacent.ToArray();
                var oldVerts = VertexID.ToArray();
                var oldPrev = Prev;
                var oldNext = Next;
                // Create New Triangles
                var newTris = new DelaunayTriangle[3];
                for (int i = 0; i < 3; i++)
                {
                    // New triangle i is (new point, old vertex i, old vertex i+1). With the point
                    // inside or on the old triangle, Init does not swap. Vertex 0 therefore stays
                    // the new point, edge 1 is old edge i, and edges 0 and 2 are shared with the
                    // neighbouring new triangles.
                    var vtxIDs = new[] { newPointID, oldVerts[i], oldVerts[(i + 1) % 3] };
                    if (i == 0)
                    {
                        // This object becomes the first new triangle, so references to it from the
                        // list and from head remain valid.
                        newTris[i] = this;
                        newTris[i].Init(points, vtxIDs);
                    }
                    else
                    {
                        newTris[i] = new DelaunayTriangle(points, vtxIDs);
                    }
                }
                // The three new triangles take this triangle's place in the list, giving old Prev,
                // new 0, new 1, new 2, old Next.
                if (oldPrev != null)
                {
                    oldPrev.Next = newTris[0];
                }
                newTris[0].Next = newTris[1];
                newTris[1].Next = newTris[2];
                newTris[2].Next = oldNext;
                if (oldNext != null)
                {
                    oldNext.Prev = newTris[2];
                }
                newTris[2].Prev = newTris[1];
                newTris[1].Prev = newTris[0];
                newTris[0].Prev = oldPrev;

                // Connect Neighbor Triangles
                for (int i = 0; i < 3; i++)
                {
                    // For example, take i = 1. Edge 0, from the new point to old vertex 1, borders
                    // new triangle 0 through that triangle's edge 2. Edge 1 is old edge 1 with its
                    // old neighbour. Edge 2 borders new triangle 2 through that triangle's edge 0.
                    newTris[i].Adjacent[0] = newTris[(i + 2) % 3];
                    newTris[i].Adjacent[1] = oldAdjs[i];
                    newTris[i].Adjacent[2] = newTris[(i + 1) % 3];
                    if (oldAdjs[i] != null)
                    {
                        oldAdjs[i].Adjacent[oldAdjsEdge[i]] = newTris[i];
                    }
                    newTris[i].EdgeIDinAdjacent[0] = 2;
                    newTris[i].EdgeIDinAdjacent[1] = oldAdjsEdge[i];
                    newTris[i].EdgeIDinAdjacent[2] = 0;
                    if (oldAdjs[i] != null)
                    {
                        // The old neighbour now sees the shared edge as edge 1 of the new
                        // triangle.
                        oldAdjs[i].EdgeIDinAdjacent[oldAdjsEdge[i]] = 1;
                    }
                }

                // While, check all inner triangles around new vertex to Lawson stack
                var stackAry = new DelaunayTriangle[] { newTris[0], newTris[1], newTris[2] };
                // Each new triangle's outer edge is checked for the Delaunay condition, and
                // flipped triangles are pushed again. The number of swapping calls is capped at
                // the point count.
                int pointsNum = points.Count;
                int loopCount = 0;
                while (stackAry.Any())
                {
                    if (loopCount > pointsNum)
                    {
                        break;
                    }
                    stackAry = swapping(stackAry, newPointID, points, constraint);
                    loopCount++;
                }
            }

            private DelaunayTriangle[] swapping(DelaunayTriangle[] stack, int newPointID, List<Point2> points, List<List<int>> constraint)
            {
                // pull up last item
                var stackAry = new List<DelaunayTriangle>(stack);
                // The list is used as a stack, and its last triangle is taken.
                var currTri = stackAry.Last();
                stackAry.Remove(currTri);

                // Find Local ID of new vertex
                int localNewPtID = 0;
                int lastAdjTriEdge = 0;
                // The new point's local index decides which edge faces away from it:
                // lastAdjTriEdge = (localNewPtID + 1) % 3. For example, a point at index 0 faces
                // edge 1, which runs from vertex 1 to vertex 2.
                for (int i = 0; i < 3; i++)
                {
                    if (currTri.VertexID[i] == newPointID)
                    {
                        localNewPtID = i;
                        lastAdjTriEdge = (localNewPtID + 1) % 3;
                        break;
                    }
                }

                // Check Adjacent
                var nextTri = currTri.Adjacent[lastAdjTriEdge];
                // A hull edge has no neighbour and is never flipped.
                if (nextTri == null)
                {
                    return stackAry.ToArray();
                }
                var firstAdjTriEdge = currTri.EdgeIDinAdjacent[lastAdjTriEdge];
                // In the neighbour the shared edge has index firstAdjTriEdge, and editTriEdge =
                // (firstAdjTriEdge + 2) % 3 is the neighbour's vertex opposite that edge.
                var editTriEdge = (firstAdjTriEdge + 2) % 3;

                // Check Constraint
                if (constraint == null)
                    constraint = new List<List<int>>();
                var llVtx = currTri.VertexID[lastAdjTriEdge];
                var lVtx = currTri.VertexID[(lastAdjTriEdge + 1) % 3];
                // An edge that matches any constraint segment, in either direction, is kept even
                // if it fails the Delaunay test.
                for (int i = 0; i < constraint.Count; i++)
                {
                    for (int j = 0; j < constraint[i].Count - 1; j++)
                    {
                        var llEdge = constraint[i][j];
                        var lEdge = constraint[i][j + 1];
                        if (llVtx == llEdge && lVtx == lEdge ||
                            llVtx == lEdge && lVtx == llEdge)
                        {
                            return stackAry.ToArray();
                        }
                    }
                }

                // Check whether Delaunay or not.
                var circum = new Circumcircle(points[nextTri.VertexID[0]],
                    points[nextTri.VertexID[1]],
                    points[nextTri.VertexID[2]]);
                var temp = circum.Center - points[newPointID];
                var crosPt = new Vector2(temp.X.Comp, temp.Y.Comp);
                // The flip happens only when the new point lies strictly inside the neighbour's
                // circumcircle. A point exactly on the circle leaves the edge alone.
                if (crosPt.Length < circum.Radius)
                {
                    // Renew VertexID (around next tri)
                    currTri.VertexID[(localNewPtID + 2) % 3] = nextTri.VertexID[editTriEdge];
                    // For example, let the point be at index 0 of currTri (P, A, B), and let the
                    // neighbour hold B, A, Q at positions k, k+1, k+2. Then currTri becomes (P, A,
                    // Q) and the neighbour becomes (B, P, Q). The diagonal A–B is replaced by P–Q,
                    // and both triangles keep their orientation.
                    nextTri.VertexID[(editTriEdge + 2) % 3] = currTri.VertexID[localNewPtID];

                    // Connect Triangles
                    currTri.Adjacent[lastAdjTriEdge] = nextTri.Adjacent[(firstAdjTriEdge + 1) % 3];
                    nextTri.Adjacent[firstAdjTriEdge] = currTri.Adjacent[(lastAdjTriEdge + 1) % 3];
                    currTri.Adjacent[(lastAdjTriEdge + 1) % 3] = nextTri;
                    nextTri.Adjacent[(firstAdjTriEdge + 1) % 3] = currTri;
                    // The outer neighbours are repointed using edge indices that still hold their
                    // old values, so the EdgeIDinAdjacent updates below must come after these.
                    if (currTri.Adjacent[lastAdjTriEdge] != null)
                    {
                        currTri.Adjacent[lastAdjTriEdge].Adjacent[nextTri.EdgeIDinAdjacent[(firstAdjTriEdge + 1) % 3]] = currTri;
                    }
                    if (nextTri.Adjacent[firstAdjTriEdge] != null)
                    {
                        nextTri.Adjacent[firstAdjTriEdge].Adjacent[currTri.EdgeIDinAdjacent[(lastAdjTriEdge + 1) % 3]] = nextTri;
                    }
                    // These copies read old indices, which the two assignments that follow would
                    // otherwise overwrite.
                    currTri.EdgeIDinAdjacent[lastAdjTriEdge] = nextTri.EdgeIDinAdjacent[(firstAdjTriEdge + 1) % 3];
                    nextTri.EdgeIDinAdjacent[firstAdjTriEdge] = currTri.EdgeIDinAdjacent[(lastAdjTriEdge + 1) % 3];
                    // The new diagonal is edge (lastAdjTriEdge + 1) % 3 in currTri and edge
                    // (firstAdjTriEdge + 1) % 3 in the neighbour.
                    currTri.EdgeIDinAdjacent[(lastAdjTriEdge + 1) % 3] = (firstAdjTriEdge + 1) % 3;
                    nextTri.EdgeIDinAdjacent[(firstAdjTriEdge + 1) % 3] = (lastAdjTriEdge + 1) % 3;
                    if (currTri.Adjacent[lastAdjTriEdge] != null)
                    {
                        currTri.Adjacent[lastAdjTriEdge].EdgeIDinAdjacent[currTri.EdgeIDinAdjacent[lastAdjTriEdge]] = lastAdjTriEdge;
                    }
                    if (nextTri.Adjacent[firstAdjTriEdge] != null)
                    {
                        nextTri.Adjacent[firstAdjTriEdge].EdgeIDinAdjacent[nextTri.EdgeIDinAdjacent[firstAdjTriEdge]] = firstAdjTriEdge;
                    }
                    // Both triangles are pushed, so their new edges opposite P are checked when
                    // they are popped.
                    stackAry.Add(currTri);
                    stackAry.Add(nextTri);
                }
                return stackAry.ToArray();
            }

            public DelaunayTriangle Remove(DelaunayTriangle head)
            {
                // Removing a triangle a second time returns null instead of head.
                if (IsRemoved == true)
                {
                    return null;
                }
                for (int i = 0; i < 3; i++)
                {
                    // Each neighbour's link to this triangle is cleared, which leaves that edge
                    // open for later stitching.
                    if (Adjacent[i] != null)
                    {
                        Adjacent[i].Adjacent[EdgeIDinAdjacent[i]] = null;
                    }
                }
                EdgeIDinAdjacent = new int[] { };
                Adjacent = null;
                if (this.Next != null)
                {
                    this.Next.Prev = this.Prev;
                }
                if (this.Prev != null)
                {
                    this.Prev.Next = this.Next;
                }
                this.Prev = null;
                // When this triangle was the first node, the next one becomes the head returned to
                // the caller; otherwise head is returned unchanged.
                if (this == head)
                {
                    head = this.Next;
                }
                this.Next = null;
                IsRemoved = true;
                return head;
            }
        }

        #endregion
    }
}
