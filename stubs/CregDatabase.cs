// Stand-in for the CAD engine's entity database behind the CREG* wrappers: a plain list of
// entities (layer, z-order within the layer, type, subtype, a segment whose bounding box is its
// extent, owner and a selected flag) on which picking, selection, counting and snap look-ups are
// done for real.
internal unsafe partial struct CEntity
{
    internal int layer;
    internal int zOrder;
    internal int type;
    internal int subtype;
    internal byte selected;
    /// <summary>The entity's segment, start (x1, y1) to end (x2, y2).</summary>
    internal double x1, y1, x2, y2;
    internal CEntity* owner;
}

internal unsafe partial struct CREGDatabase
{
    /// <summary>std::vector&lt;CEntity*&gt; of the entities.</summary>
    internal CEntity** entities, entitiesLast, entitiesEnd;
    /// <summary>Largest distance from the pick point, in drawing units, at which an entity is hit.</summary>
    internal double pick_tolerance;
    /// <summary>The area that the area selection scope covers.</summary>
    internal double area_upper, area_left, area_lower, area_right;
    internal byte enabled;
}

internal unsafe partial struct CREGSnapContext
{
    internal byte snap_flag;
    /// <summary>std::vector&lt;CEntity*&gt; of the entities snapped to.</summary>
    internal CEntity** entities, entitiesLast, entitiesEnd;
}

internal unsafe partial struct CCrossingBox
{
    /// <summary>std::vector&lt;CEntity*&gt; of the entities that cross the box.</summary>
    internal CEntity** crossed, crossedLast, crossedEnd;
}

internal unsafe partial class Module1
{
    private static bool EntityMatches(CEntity* entity, int layer, int entity_type, int sub_type)
    {
        return (layer == AnyLayer || entity->layer == layer)
            && (entity_type == AnyEntityType || entity->type == entity_type)
            && (sub_type == AnySubType || entity->subtype == sub_type);
    }

    /// <summary>
    /// Whether the entity's extent lies in the rectangle; with crossing, touching it is enough.
    /// </summary>
    private static bool ExtentInRectangle(CEntity* entity, double upper, double left, double lower, double right, bool crossing)
    {
        double minX = System.Math.Min(entity->x1, entity->x2);
        double maxX = System.Math.Max(entity->x1, entity->x2);
        double minY = System.Math.Min(entity->y1, entity->y2);
        double maxY = System.Math.Max(entity->y1, entity->y2);
        double areaMinX = System.Math.Min(left, right);
        double areaMaxX = System.Math.Max(left, right);
        double areaMinY = System.Math.Min(lower, upper);
        double areaMaxY = System.Math.Max(lower, upper);
        if (crossing)
        {
            return minX <= areaMaxX && maxX >= areaMinX && minY <= areaMaxY && maxY >= areaMinY;
        }
        return minX >= areaMinX && maxX <= areaMaxX && minY >= areaMinY && maxY <= areaMaxY;
    }

    /// <summary>The area scope holds the entities inside the database's area; every other scope holds all.</summary>
    private static bool EntityInScope(CREGDatabase* database, CEntity* entity, int selection_scope)
    {
        return selection_scope != SelectionScopeArea
            || ExtentInRectangle(entity, database->area_upper, database->area_left, database->area_lower, database->area_right, false);
    }

    /// <summary>
    /// The nearest entity within the pick tolerance that matches type, subtype and layer and is
    /// neither excluded entity; selected entities take part only with consider_selected. The
    /// point found and the hit segment's ends are written where asked. A disabled database finds
    /// nothing. Every caller passes false and null for the last flag and pointer; they carry no
    /// meaning here.
    /// </summary>
    internal static CEntity* FindEntityAtPoint(CREGDatabase* database, CTransform* pConvert, DPoint w_mouse_point, DPoint* point_found, bool consider_selected, int entity_type, int sub_type, int layer, bool unused_flag, CEntity* pEntityToExclude, DPoint* pSeg_start, DPoint* pSeg_end, CEntity* pSecondEntityToExclude, void* unused_output)
    {
        if (database->enabled == 0)
        {
            return null;
        }
        double* mouse = (double*)&w_mouse_point;
        byte calculator;
        CEntity* found = null;
        double bestDistance = 0d, bestX = 0d, bestY = 0d;
        for (CEntity** it = database->entities; it != database->entitiesLast; it++)
        {
            CEntity* entity = *it;
            if (entity == pEntityToExclude || entity == pSecondEntityToExclude
                || (entity->selected != 0 && !consider_selected) || !EntityMatches(entity, layer, entity_type, sub_type))
            {
                continue;
            }
            double distance, x, y;
            ComputeLinePointDistance((CLinePointDistance*)&calculator, entity->x1, entity->y1, entity->x2, entity->y2, mouse[0], mouse[1], &distance, &x, &y);
            if (distance <= database->pick_tolerance && (found == null || distance < bestDistance))
            {
                found = entity;
                bestDistance = distance;
                bestX = x;
                bestY = y;
            }
        }
        if (found != null)
        {
            if (point_found != null)
            {
                ((double*)point_found)[0] = bestX;
                ((double*)point_found)[1] = bestY;
            }
            if (pSeg_start != null)
            {
                ((double*)pSeg_start)[0] = found->x1;
                ((double*)pSeg_start)[1] = found->y1;
            }
            if (pSeg_end != null)
            {
                ((double*)pSeg_end)[0] = found->x2;
                ((double*)pSeg_end)[1] = found->y2;
            }
        }
        return found;
    }

    /// <summary>
    /// Selects the matching entities of the scope. Selecting by entity type takes every one of
    /// them; any other select type takes those in the rectangle: wholly inside for the default
    /// window type, crossing it for the others, and all of them with no window type. A disabled
    /// database selects nothing. The filter code and the two trailing pointers carry no meaning here.
    /// </summary>
    internal static void SelectEntitiesWithScope(CREGDatabase* database, int select_type, int window_type, double upper, double left, double lower, double right, int layer, int entity_type, int sub_type, int selection_scope, void* unused_first, void* unused_second)
    {
        if (database->enabled == 0)
        {
            return;
        }
        for (CEntity** it = database->entities; it != database->entitiesLast; it++)
        {
            CEntity* entity = *it;
            if (!EntityMatches(entity, layer, entity_type, sub_type) || !EntityInScope(database, entity, selection_scope))
            {
                continue;
            }
            if (select_type != SelectByEntityType && window_type != NoWindowType
                && !ExtentInRectangle(entity, upper, left, lower, right, window_type != DefaultWindowType))
            {
                continue;
            }
            entity->selected = 1;
        }
    }

    internal static void SelectEntities(CREGDatabase* database, int select_type, double upper, double left, double lower, double right, int layer, int entity_type, int sub_type, int selection_scope, int window_type, int select_filter)
    {
        SelectEntitiesWithScope(database, select_type, window_type, upper, left, lower, right, layer, entity_type, sub_type, selection_scope, null, null);
    }

    internal static void SelectAll(CREGDatabase* database, int selection_scope, int layer, int entity_type, int sub_type)
    {
        SelectEntitiesWithScope(database, SelectByEntityType, NoWindowType, 0d, 0d, 0d, 0d, layer, entity_type, sub_type, selection_scope, null, null);
    }

    /// <summary>The number of matching entities in the scope, selected or not.</summary>
    internal static int CountEntities(CREGDatabase* database, int layer, int entity_type, int sub_type, int selection_scope)
    {
        int count = 0;
        for (CEntity** it = database->entities; it != database->entitiesLast; it++)
        {
            if (EntityMatches(*it, layer, entity_type, sub_type) && EntityInScope(database, *it, selection_scope))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>Whether any selected entity matches the layer, type and subtype.</summary>
    internal static bool IsEntityTypeSelected(CREGDatabase* database, int layer, int entity_type, int sub_type)
    {
        for (CEntity** it = database->entities; it != database->entitiesLast; it++)
        {
            if ((*it)->selected != 0 && EntityMatches(*it, layer, entity_type, sub_type))
            {
                return true;
            }
        }
        return false;
    }

    internal static void SetCregDatabaseEnabled(CREGDatabase* database, bool enabled)
    {
        database->enabled = enabled ? (byte)1 : (byte)0;
    }

    /// <summary>Whether the entity is one of the context's snapped entities; null never is.</summary>
    internal static bool SnapContextContains(CREGSnapContext* context, CEntity* entity)
    {
        if (entity == null)
        {
            return false;
        }
        for (CEntity** it = context->entities; it != context->entitiesLast; it++)
        {
            if (*it == entity)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>The entity that owns this one (a block or group), or null.</summary>
    internal static CEntity* GetOwnerEntity(CEntity* entity)
    {
        return entity->owner;
    }

    /// <summary>The scope object holds only an int and owns nothing, so there is nothing to release.</summary>
    internal static void DestroyAutoSelectionScope(CAutoSelectionScope* scope)
    {
    }

    internal static int CountCrossings(CCrossingBox* box)
    {
        return (int)VectorCount(box, 8);
    }
}
