/*
 * Tests for the picking, filtering, selection, counting and snap helpers of an entity database
 * laid out in unmanaged memory. The helpers allocate zeroed CREGDatabase and CEntity blocks, store
 * entity pointers in the database's vector, and enable the database. Each test then calls Module1
 * and checks which entity comes back, which selected flags change, or what a count returns. Every
 * entity is a horizontal or diagonal line, so the expected distances can be worked out by hand.
 */
using System.Runtime.InteropServices;
using Xunit;

public unsafe class CregDatabaseTests
{
    /// <summary>
    /// Builds a database whose other fields stay zero from the allocation. The tolerance of 2 lets
    /// the point (4, 1.4) reach both test lines, while (4, 5) is 3 from the nearer line and reaches
    /// neither.
    /// </summary>
    private static CREGDatabase* NewDatabase(params CEntity*[] entities)
    {
        CREGDatabase* database = (CREGDatabase*)NativeMemory.AllocZeroed((nuint)sizeof(CREGDatabase));
        database->pick_tolerance = 2d;
        foreach (CEntity* entity in entities)
        {
            // Each vector element is the entity pointer itself. That is why the address of the
            // loop variable is passed with an element size of 8, the size of a pointer in a 64-bit
            // process.
            Module1.VectorPushBack(&database->entities, &entity, 8);
        }
        // A disabled database picks nothing, as the selection test shows, so the database is
        // enabled before it is returned.
        Module1.EnableCregDatabase(database);
        return database;
    }

    private static CEntity* Line(int layer, int type, int subtype, double x1, double y1, double x2, double y2)
    {
        // Only layer, type, subtype and the two endpoints are set, so selected, owner and zOrder
        // stay zero and every line starts unselected and unowned.
        CEntity* entity = (CEntity*)NativeMemory.AllocZeroed((nuint)sizeof(CEntity));
        entity->layer = layer;
        entity->type = type;
        entity->subtype = subtype;
        entity->x1 = x1;
        entity->y1 = y1;
        entity->x2 = x2;
        entity->y2 = y2;
        return entity;
    }

    private static DPoint At(double x, double y)
    {
        // The two doubles of the point are written by offset, with x at 0 and y at 8.
        DPoint point;
        ((double*)&point)[0] = x;
        ((double*)&point)[1] = y;
        return point;
    }

    [Fact]
    public void FindEntityAtPointPicksTheNearestWithinTolerance()
    {
        CEntity* far = Line(1, 3, 4, 0, 0, 10, 0);
        CEntity* near = Line(2, 5, 6, 0, 2, 10, 2);
        CREGDatabase* database = NewDatabase(far, near);
        DPoint found, start, end;
        // From (4, 1.4) the line at y = 0 is 1.4 away and the line at y = 2 is 0.6 away. Both lie
        // within 2 and the nearer one wins. The found point is the projection (4, 2), and the
        // segment's ends come back through start and end.
        Assert.True(Module1.FindEntityAtPoint(database, null, At(4, 1.4), &found, &start, &end, null, null) == near);
        Assert.Equal(4d, ((double*)&found)[0], 9);
        Assert.Equal(2d, ((double*)&found)[1], 9);
        Assert.Equal(0d, ((double*)&start)[0]);
        Assert.Equal(10d, ((double*)&end)[0]);
        Assert.True(Module1.FindEntityAtPoint(database, null, At(4, 5), &found, null, null, null, null) == null);
        // Excluding near leaves far, 1.4 away, as the only candidate; excluding both lines leaves
        // nothing.
        Assert.True(Module1.FindEntityExcludingTwo(database, null, At(4, 1.4), &found, near, null) == far);
        Assert.True(Module1.FindEntityExcludingTwo(database, null, At(4, 1.4), &found, near, far) == null);
    }

    [Fact]
    public void FindEntityFiltersByLayerTypeAndSubType()
    {
        CEntity* far = Line(1, 3, 4, 0, 0, 10, 0);
        CEntity* near = Line(2, 5, 6, 0, 2, 10, 2);
        CREGDatabase* database = NewDatabase(far, near);
        DPoint found;
        DPoint point = At(4, 1.4);
        // The layer 1 filter passes over the nearer line on layer 2, so far is returned and its
        // found point lies on y = 0.
        Assert.True(Module1.FindEntityOnLayer(database, null, point, &found, 1) == far);
        Assert.Equal(0d, ((double*)&found)[1], 9);
        // Type 3 and subtype 4 are far's values, so these filters also choose it over the nearer
        // line.
        Assert.True(Module1.FindEntityOfType(database, null, point, &found, 3) == far);
        Assert.True(Module1.FindEntityOfSubType(database, null, point, &found, 4) == far);
        Assert.True(Module1.FindEntityOnLayer(database, null, point, &found, 9) == null);
    }

    [Fact]
    public void SelectedEntitiesAreOnlyPickedWithoutExclusionAndADisabledDatabasePicksNothing()
    {
        CEntity* line = Line(1, 3, 4, 0, 0, 10, 0);
        CREGDatabase* database = NewDatabase(line);
        DPoint found;
        line->selected = 1;
        // A selected entity is skipped by the ordinary pick even at distance 0, while the
        // no-exclude variant still returns it.
        Assert.True(Module1.FindEntityAtPoint(database, null, At(5, 0), &found, null, null, null, null) == null);
        Assert.True(Module1.FindEntityAtPointNoExclude(database, null, At(5, 0), &found) == line);
        Module1.DisableCregDatabase(database);
        Assert.True(Module1.FindEntityAtPointNoExclude(database, null, At(5, 0), &found) == null);
        // Both select-all calls run on the disabled database, and the test expects the line to
        // stay unselected after the second.
        Module1.SelectAllDefault(database);
        line->selected = 0;
        Module1.SelectAllDefault(database);
        Assert.Equal(0, line->selected);
    }

    [Fact]
    public void SelectInAreaTakesWhatLiesInsideAndCountsFollowTheScope()
    {
        CEntity* inside = Line(1, 3, 4, 1, 1, 2, 2);
        CEntity* crossing = Line(1, 3, 4, 2, 2, 8, 8);
        CEntity* other = Line(2, 5, 6, 1, 1, 3, 3);
        CREGDatabase* database = NewDatabase(inside, crossing, other);
        // Only the upper and right bounds of the area are set here, to 5 each.
        database->area_upper = 5;
        database->area_right = 5;
        // inside lies wholly within the 5 by 5 area, crossing runs out to (8, 8), and other
        // differs in layer, type and subtype, so only inside is selected.
        Module1.SelectInArea(database, 1, 4, 0, 0, 4, 1, 3, 4);
        Assert.Equal(1, inside->selected);
        Assert.Equal(0, crossing->selected);
        Assert.Equal(0, other->selected);
        Assert.True(Module1.IsEntityTypeSelected(database, 3));
        Assert.False(Module1.IsEntityTypeSelected(database, 5));
        // The expected counts differ by scope: scope 1 gives 2 by default and 1 in the area, while
        // scope 20 gives 2 in the area and all 3 by default.
        Assert.Equal(2, Module1.CountDefault(database, 1, 22, 21));
        Assert.Equal(1, Module1.CountInArea(database, 1, 22, 21));
        Assert.Equal(2, Module1.CountInArea(database, 20, 22, 21));
        Assert.Equal(3, Module1.CountDefault(database, 20, 22, 21));

        // The filtered selection adds crossing and other to the entity that was already selected.
        Module1.SelectWithFilter(database, 1, 4, 0, 0, 4, 20, 22, 21, 15, 125);
        Assert.Equal(1, crossing->selected);
        Assert.Equal(1, other->selected);
    }

    [Fact]
    public void SelectAllAndSelectByTypeKeepToTheirScopeAndFilters()
    {
        CEntity* near = Line(1, 3, 4, 1, 1, 2, 2);
        CEntity* far = Line(1, 3, 4, 20, 20, 30, 30);
        CEntity* otherType = Line(2, 5, 6, 1, 1, 2, 2);
        CREGDatabase* database = NewDatabase(near, far, otherType);
        database->area_upper = 5;
        database->area_right = 5;
        // Scope 20 selects only near, the one type 3 line inside the area.
        Module1.SelectAllInArea(database, 20, 3, 21);
        Assert.True(near->selected == 1 && far->selected == 0 && otherType->selected == 0);
        // Scope 60 with type 3 reaches far outside the area, while otherType, of type 5, stays
        // unselected.
        Module1.SelectEntityTypeInScope(database, 3, 60);
        Assert.True(far->selected == 1 && otherType->selected == 0);
        Module1.SelectAllLayers(database);
        Assert.Equal(1, otherType->selected);
    }

    [Fact]
    public void AnEntityIsSnappedWhenItOrItsOwnerIsInTheContext()
    {
        CEntity* owner = Line(1, 3, 4, 0, 0, 1, 1);
        CEntity* part = Line(1, 3, 4, 0, 0, 1, 1);
        CEntity* loose = Line(1, 3, 4, 0, 0, 1, 1);
        part->owner = owner;
        CREGDatabase* database = NewDatabase(owner, part, loose);
        // A null context snaps nothing.
        Assert.False(Module1.IsEntitySnapped(database, part, null));
        CREGSnapContext* context = (CREGSnapContext*)NativeMemory.AllocZeroed((nuint)sizeof(CREGSnapContext));
        Module1.VectorPushBack(&context->entities, &owner, 8);
        Assert.True(Module1.IsEntitySnapped(database, owner, context));
        // part counts as snapped only through its owner being in the context; loose has no owner
        // and is not in the context.
        Assert.True(Module1.IsEntitySnapped(database, part, context));
        Assert.False(Module1.IsEntitySnapped(database, loose, context));
        Module1.SetCregSnapFlag(context, true);
        Assert.True(Module1.GetCregSnapFlag(context));
    }

    [Fact]
    public void BoolActionsSetClearAndToggle()
    {
        // The expected values show that 170 sets, 171 clears and 172 toggles the value passed in.
        Assert.Equal(170, Module1.ConvertBoolToAction(null, true));
        Assert.Equal(171, Module1.ConvertBoolToAction(null, false));
        Assert.True(Module1.ApplyBoolAction(null, false, Module1.ConvertBoolToAction(null, true)));
        Assert.False(Module1.ApplyBoolAction(null, true, 171));
        Assert.True(Module1.ApplyBoolAction(null, false, 172));
        Assert.False(Module1.ApplyBoolAction(null, true, 172));
        // Code 0 is none of the three and yields false, even when the value passed in is true.
        Assert.False(Module1.ApplyBoolAction(null, true, 0));
        byte filter = 0;
        // The filter is handled as a single byte, so one stack byte is enough to hold the flag.
        Module1.SetCregDatabaseFilterFlag((CREGDatabase.CREGDatabaseFilter*)&filter, true);
        Assert.True(Module1.GetCregDatabaseFilterFlag((CREGDatabase.CREGDatabaseFilter*)&filter));
    }
}
