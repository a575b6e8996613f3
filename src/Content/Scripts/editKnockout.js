// Day editor (School/ScheduleDays/Edit -> _EditKnockout): lesson hours with their exercises,
// read from and saved to ScheduleDays/EditJson. Exercises are picked in the manager's search
// (ExercisesSearch, region ScheduleDayRegion) or its list for the schedule (ExercisesForSchedule)
// and resolved to names and times by ScheduleDays/AddHourToDay.
(function ($, ko) {
    var EMPTY = '00000000-0000-0000-0000-000000000000';
    var GUID = /[0-9a-f]{8}-[0-9a-f]{4}-[0-9a-f]{4}-[0-9a-f]{4}-[0-9a-f]{12}/i;

    function Exercise(id, name, time) {
        this.id = id;
        this.name = name;
        this.time = Math.round(time || 0);
    }

    function Hour(id, exercises) {
        var self = this;
        self.id = id || EMPTY;
        self.exercises = ko.observableArray(exercises || []);
        self.minutes = ko.pureComputed(function () {
            return self.exercises().reduce(function (sum, e) { return sum + e.time; }, 0);
        });
        self.removeExercise = function (exercise) { self.exercises.remove(exercise); };
        self.add = function (list) {
            list.forEach(function (e) {
                if (!self.exercises().some(function (x) { return x.id === e.id; })) self.exercises.push(e);
            });
        };
    }

    // Exercise ids ticked anywhere in the picker.
    function picked() {
        var ids = [];
        $('#exercise-picker input[type=checkbox]:checked').each(function () {
            var id = (this.value || '').match(GUID);
            if (id && ids.indexOf(id[0]) < 0) ids.push(id[0]);
        });
        return ids;
    }

    // Puts a checkbox before each row of a loaded list that names an exercise (in an attribute of
    // the row, as data-guid or data-exercise-id, or in a link of it) and has none yet.
    function addCheckboxes(container) {
        container.find('tr, li').not('form tr, form li').each(function () {
            var row = $(this);
            if (row.children('input.pick').length || row.children('td').first().children('input.pick').length) return;
            var found = null;
            $.each(this.attributes, function (i, attribute) {
                var m = !found && attribute.value.match(GUID);
                if (m) found = m[0];
            });
            row.find('a[href]').each(function () {
                var m = !found && this.getAttribute('href').match(GUID);
                if (m) found = m[0];
            });
            if (!found) return;
            var box = $('<input type="checkbox" class="pick" />').val(found);
            if (row.is('tr')) row.children('td').first().prepend(box); else row.prepend(box);
        });
    }

    function DayViewModel(editor) {
        var self = this;
        self.name = ko.observable('');
        self.hours = ko.observableArray([]);
        self.message = ko.observable('');

        $.getJSON(editor.data('json-url'), function (data) {
            self.name(data.List.Name);
            self.hours(data.SelectedHours.map(function (h) {
                return new Hour(h.ScheduleDaysHourID, h.SelectedExercises.map(function (e) {
                    return new Exercise(e.ExercisesID, e.ExercisesName, e.EstimatedTime);
                }));
            }));
        });

        // The picked exercises with their names and times, as AddHourToDay lists them.
        function resolvePicked(done) {
            var ids = picked();
            if (ids.length === 0) {
                self.message('Zaznacz ćwiczenia na liście poniżej.');
                return;
            }
            $.ajax({ url: editor.data('add-hour-url'), data: { SelectedExercisesGuids: ids }, traditional: true })
                .done(function (html) {
                    var list = $('<div>').html(html).find('li[data-id]').map(function () {
                        var item = $(this);
                        return new Exercise(item.attr('data-id'), item.attr('data-name'), parseFloat(item.attr('data-time')));
                    }).get();
                    $('#exercise-picker input[type=checkbox]:checked').prop('checked', false);
                    self.message('');
                    done(list);
                });
        }

        self.addPickedTo = function (hour) { resolvePicked(function (list) { hour.add(list); }); };
        self.addPickedAsNewHour = function () {
            resolvePicked(function (list) { self.hours.push(new Hour(EMPTY, list)); });
        };
        self.removeHour = function (hour) { self.hours.remove(hour); };

        self.preview = function (exercise) {
            $('#exercise-preview').load(editor.data('details-url') + '/' + exercise.id, function () {
                $('#exercise-preview').dialog({ width: 800, maxHeight: 600, modal: true });
            });
        };

        self.save = function () {
            var body = {
                id: editor.data('json-url').match(GUID)[0],
                name: self.name(),
                selectedHours: self.hours().filter(function (h) { return h.exercises().length > 0; }).map(function (h) {
                    return { ID: h.id, SelectedExercisesGuids: h.exercises().map(function (e) { return e.id; }) };
                })
            };
            $.ajax({ url: editor.data('json-url'), type: 'POST', contentType: 'application/json', data: JSON.stringify(body) })
                .done(function (ok) {
                    if (ok === true) window.location = editor.data('back-url');
                    else self.message('Nie udało się zapisać dnia.');
                })
                .fail(function () { self.message('Nie udało się zapisać dnia.'); });
        };
    }

    $(function () {
        var editor = $('#day-editor');
        if (!editor.length) return;
        ko.applyBindings(new DayViewModel(editor), editor[0]);

        var searchUrl = $('#open-search').data('url');
        $('#open-search').on('click', function () {
            $('#exercise-list').empty();
            $('#exercise-search').load(searchUrl);
        });
        $('#open-list').on('click', function () {
            $('#exercise-search').empty();
            $('#exercise-list').load($(this).data('url'));
        });

        // The manager's search (_SearchModalControls) answers in JSON only right after its
        // controls were asked for with the schedule (ScheduleDayRegion), so they are asked for
        // again after each search; its results and the list get checkboxes to pick from.
        $(document).ajaxComplete(function (event, xhr, settings) {
            if (settings.type === 'POST' && /ExercisesSearch/.test(settings.url)) $.get(searchUrl);
            addCheckboxes($('#exercise-picker'));
        });
    });
})(jQuery, ko);
