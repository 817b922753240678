// Entities, polylines, points, colours and the scenario lookup called by the Module1 functions.
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>The application and sub-application the entities are set up for.</summary>
    internal static int m_nCurrentAppIndex;
    internal static int m_nCurrentSubAppIndex;

    internal static int GetEntityLayer(CEntity* entity)
    {
        return entity->layer;
    }

    internal static int GetEntityZOrder(CEntity* entity)
    {
        return entity->zOrder;
    }

    /// <summary>A polyline (vtable at 0) keeps its property flags as bits of the 64-bit word at offset 8.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasPolyLineFlag(CPolyLine* polyLine, int id)
    {
        return ((*(ulong*)((byte*)polyLine + 8) >> id) & 1ul) != 0;
    }

    /// <summary>Moves each channel of the COLORREF that fraction of the way to white (truncated).</summary>
    internal static uint FadeColorValue(uint color, double fraction)
    {
        uint result = 0;
        for (int shift = 0; shift < 24; shift += 8)
        {
            int channel = (byte)(color >> shift);
            result |= (uint)(byte)(channel + (255 - channel) * fraction) << shift;
        }
        return result;
    }

    /// <summary>
    /// The scenario whose GUI id equals gui_id, or null. The manager holds a vector of model
    /// pointers at 0, each model a vector of scenario pointers at 0, each scenario its GUI id
    /// (a CString) at 0.
    /// </summary>
    internal static MultiDocScenario* FindMultiDocScenario(MultiDocManager* manager, ElementBase* gui_id)
    {
        byte** models = (byte**)manager;
        for (MultiDocModel** model = (MultiDocModel**)models[0]; model < (MultiDocModel**)models[1]; model++)
        {
            byte** scenarios = (byte**)*model;
            for (MultiDocScenario** scenario = (MultiDocScenario**)scenarios[0]; scenario < (MultiDocScenario**)scenarios[1]; scenario++)
            {
                if (StringEquals((ElementBase*)*scenario, gui_id))
                {
                    return *scenario;
                }
            }
        }
        return null;
    }

    /// <summary>RFC_Variant (224 bytes, type at 0): back to the empty variant.</summary>
    internal static void ReleaseVariantData(RFC_Variant* variant)
    {
        memset(variant, 0, 224);
    }
}
