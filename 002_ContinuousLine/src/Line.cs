using UnityEngine;
using System.Collections.Generic;

namespace ContinuousLine
{
	public class Line
	{
		const int LOGBASE = 2;
		private delegate void DrawFunction();
		DrawFunction drawFunction;
		List<Vector2> points;
		Color lineColor;
		int lineSize;
		/// <summary>
		/// Grows with log2 of the size; e.g. size 8 gives floor(3)+1 = 4 points, so intervalAngle =
		/// 1/5 and the angles are -0.3π, -0.1π, 0.1π, 0.3π.
		/// </summary>
		int intervalNum;
		float intervalAngle;
		
		
		public Line(Color color, int size, Vector2 initialPosition)
		{
			points = new List<Vector2>();
			lineColor = color;
			lineSize = size;
			
			// Calculate the number of interpolated points.
			intervalNum = Mathf.FloorToInt(Mathf.Log(lineSize, LOGBASE)) + 1;
			
			// Calculate the difference in angle between the interpolated points.
			intervalAngle = 1.0f/(intervalNum + 1.0f);
			
			// Add two points to make the initial segment.
			points.Add(initialPosition);
			// Two equal points give a first segment before any AddPoint; index 0 is only ever used
			// as the previous point, never drawn as a circle.
			points.Add(initialPosition);
			
			// If the line size is zero don't draw anything.
			if (lineSize <= 0) {
				drawFunction = DrawNothing;
			}
			else {
				// The delegate calls these in the order added, so the quads are drawn over the
				// circles.
				drawFunction = DrawCircles;
				drawFunction += DrawQuads;
			}
		}
		
		/// Add a new point to the line.
		public void AddPoint(Vector2 position) 
		{
			points.Add(position);
		}
		
		
		// Clears out the points, resetting it.
		public void ClearPoints()
		{
			// Draw shows nothing until two points exist again, because both loops start at index
			// 1.
			points.Clear();
		}	
		
		/// Called every frame, draws the points in the line.
		public void Draw()
		{
			drawFunction();
		}
		
		void DrawCircles()
		{
			float angle = 0.0f;
			Vector2 _pos = Vector2.zero;
			GL.Begin (GL.TRIANGLE_STRIP);
			GL.Color(lineColor);
			// Start at one to skip the origin.
			for (int i = 1; i < points.Count; ++i) {
				
				
				// Start at the left edge of the circle.
				GL.Vertex3(points[i].x - lineSize, points[i].y, 0f);
						
				// Loop through the interpolated points.
				for (int i2 = 1; i2 <= intervalNum; ++i2) {
					
					// Find the next angle.
					angle = (-0.5f + i2 * intervalAngle)*Mathf.PI;
					
					// Find the next point along the circumference of our circle.
					_pos.x = lineSize*Mathf.Sin(angle) + points[i].x;
					// Only the offset is kept in y so it can be added for the top half and
					// subtracted for the mirrored bottom half.
					_pos.y = lineSize*Mathf.Cos(angle);
					
					// Draw a new point on the top half of our circle.
					GL.Vertex3(_pos.x, _pos.y + points[i].y, 0f);
					
					// Mirror our top half.
					GL.Vertex3(_pos.x, -_pos.y + points[i].y, 0f);
				}
				
				// Finish off our shape.
				GL.Vertex3(points[i].x + lineSize, points[i].y, 0f);
			}
			GL.End ();
		}
		
		
		void DrawQuads()
		{
			// Holds our rotation angle.
			float angle = 0.0f;
			
			// Holds the quad points.
			Vector2 _upper1 = Vector2.zero;
			Vector2 _lower1 = Vector2.zero;
			Vector2 _upper2 = Vector2.zero;
			Vector2 _lower2 = Vector2.zero;
			
			// Each quad is 2*lineSize wide, with its offsets rotated to lie perpendicular to the
			// segment.
			GL.Begin (GL.QUADS);
			GL.Color(lineColor);
			
			// Start at one to skip the origin.
			for (int i = 1; i < points.Count; ++i) {
				
				// Calculate the angle between the previous point and the current.
				angle = AngleBetween(points[i - 1], points[i]);
				
				// Calculate the first point using the previous one.
				_upper1 = points[i - 1];
				_upper1.y += lineSize;
				_upper1 = RotateAbout(_upper1, points[i - 1], angle);
				
				// Get the lower point.
				_lower1 = points[i - 1];
				_lower1.y -= lineSize;
				_lower1 = RotateAbout(_lower1, points[i - 1], angle);
				
				// Find the upper point of the second quad.
				_upper2 = points[i];
				_upper2.y += lineSize;
				_upper2 = RotateAbout(_upper2, points[i], angle);
				
				// Find the lower point of the second quad.
				_lower2 = points[i];
				_lower2.y -= lineSize;
				_lower2 = RotateAbout(_lower2, points[i], angle);
							
				// Draw the quad.
				GL.Vertex3(_upper1.x, _upper1.y, 0f);
				// Vertices go around the edge in order; swapping two would cross the quad.
				GL.Vertex3(_upper2.x, _upper2.y, 0f);
				GL.Vertex3(_lower2.x, _lower2.y, 0f);
				GL.Vertex3(_lower1.x, _lower1.y, 0f);
			}
			GL.End ();
		}
		
		void DrawNothing()
		{
		}
		
		// Rotates one point about another.
		Vector2 RotateAbout(Vector2 point, Vector2 origin, float angle)
		{
			float cosOfAngle = Mathf.Cos(angle);
			float sinOfAngle = Mathf.Sin(angle);
			
			Vector2 offset = point - origin;
			
			return new Vector2 (origin.x + cosOfAngle * offset.x - sinOfAngle * offset.y, 
				                origin.y + sinOfAngle * offset.x + cosOfAngle * offset.y);
		}
		
		float AngleBetween(Vector2 point1, Vector2 point2)
		{
			Vector2 diff = point2 - point1;
			
			// For equal points this is 0, so a zero-length segment stays unrotated.
			return Mathf.Atan2(diff.y, diff.x);
		}
		
		// A helper function to generate the material.
		public static void AssignLineMaterial (ref Material lineMaterial) 
		{
			if (!lineMaterial) {
				// Cull Off draws faces of either winding; BindChannels makes GL.Color reach the
				// pixels.
				lineMaterial = new Material("Shader \"On-Screen Drawing/No Cull Line Shader 2\" {" +
		                "\tProperties {" +
		                "\t\t_Color (\"Base (RGB)\", Color) = (1, 1, 1, 1)" +
		                "\t}" +
		                "\tSubShader {" +
		                "\t\tLighting Off" +
		                "\t\tCull Off" +
		                "\t\tBindChannels {" +
		                "\t\t\tBind \"Color\", color" +
		                "\t\t}" +
		                "\t\tPass {" +
		                "\t\t\tColor [_Color]" +
		                "\t\t}" +
		                "\t}" +
		                "}");
				// HideAndDontSave keeps the material out of the scene and out of saved data.
				lineMaterial.hideFlags = HideFlags.HideAndDontSave;
				lineMaterial.shader.hideFlags = HideFlags.HideAndDontSave;
			}
		}
	
	}
}
