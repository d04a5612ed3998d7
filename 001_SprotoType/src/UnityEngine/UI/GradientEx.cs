/*
 * Recolours the vertices of a UI graphic as a linear gradient between bottomColor and topColor.
 * ModifyMesh picks the axis from mode: Vertical runs along y, and any other value runs along x.
 * Both passes read every vertex from the VertexHelper and find the extreme coordinates. They then
 * write each vertex back with a colour interpolated by its position between those extremes.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.UI
{
	[AddComponentMenu("UI/Effects/Gradient")]
	public class GradientEx : BaseMeshEffect
	{

		public Color32 topColor = Color.white;

		public Color32 bottomColor = Color.black;
		public GradientDirection mode;






		

		public override void ModifyMesh(VertexHelper vh)
		{
            if (!IsActive())
            {
                return;
            }

            // Also guards the vertexList[0] reads below, which need at least one vertex.
            if (vh.currentVertCount == 0)
            {
                return;
            }

            switch (mode)
            {
                case GradientDirection.Vertical:
                    GradientY(vh);
                    break;
                default:
                    GradientX(vh);
                    break;
            }
           
        }
        private void GradientY(VertexHelper vh)
        {
            List<UIVertex> vertexList = new List<UIVertex>();
            int vertexCount = vh.currentVertCount;
            for (int i = 0; i < vertexCount; i++)
            {
                UIVertex uiVertex = new UIVertex();
                vh.PopulateUIVertex(ref uiVertex, i);
                vertexList.Add(uiVertex);
            }
            float minY = vertexList[0].position.y;
            float maxY = vertexList[0].position.y;

            // The loop leaves the largest y in minY and the smallest y in maxY.
            for (int i = 1; i < vertexCount; i++)
            {
                float y = vertexList[i].position.y;
                if (y > minY)
                {
                    minY = y;
                }
                else if (y < maxY)
                {
                    maxY = y;
                }
            }
            float height = minY - maxY;

            for (int i = 0; i < vertexCount; i++)
            {
                UIVertex uiVertex = vertexList[i];
                // The lowest vertex gets bottomColor and the highest gets topColor. With y from
                // -20 to 20, height is 40, so y = 0 gives t = 0.5.
                Color32 color = Color32.Lerp(bottomColor, topColor, (uiVertex.position.y - maxY) / height);
                uiVertex.color = color;
                //设置顶点属性
                vh.SetUIVertex(uiVertex, i);
            }
        }

        private void GradientX(VertexHelper vh)
        {
            List<UIVertex> vertexList = new List<UIVertex>();
            int vertexCount = vh.currentVertCount;
            for (int i = 0; i < vertexCount; i++)
            {
                UIVertex uiVertex = new UIVertex();
                vh.PopulateUIVertex(ref uiVertex, i);
                vertexList.Add(uiVertex);
            }
            float minX = vertexList[0].position.x;
            float maxX = vertexList[0].position.x;

            for (int i = 1; i < vertexCount; i++)
            {
                float x = vertexList[i].position.x;
                if (x < minX)
                {
                    minX = x;
                }
                else if (x > maxX)
                {
                    maxX = x;
                }
            }
            // width is negative here; with x from -50 to 50 it is -100.
            float width = minX - maxX;

            for (int i = 0; i < vertexCount; i++)
            {
                UIVertex uiVertex = vertexList[i];//获取单个顶点对象
                // t = (x - maxX) / width, so the leftmost vertex (t = 1) gets topColor and the
                // rightmost (t = 0) gets bottomColor. With that range, x = 0 gives t = 0.5.
                Color32 color = Color32.Lerp(bottomColor, topColor, (uiVertex.position.x - maxX) / width);
                uiVertex.color = color;
                //设置顶点属性
                vh.SetUIVertex(uiVertex, i);
            }
        }


    }
}
