// The teacher's calendar (Calendar/Index): working days of the selected class's schedules are
// dragged onto dates (CreateWorkingDay), their lessons moved (UpdateEvent) and removed
// (DeleteWorkingDay); GetEvents gives the lessons of the checked classes.
$(function () {
    var page = $('#calendar-page');
    if (page.length == 0) return;
    var url = function (name) { return page.data(name + '-url'); };
    var dialog = $('#calendar-dialog');
    var views = { dayGridMonth: 'Month', timeGridWeek: 'Week', timeGridDay: 'Day', timeGridThreeDay: 'Day' };
    var scheduleColors = {};
    var calendar;

    function pad(n) { return (n < 10 ? '0' : '') + n; }
    function day(d) { return d.getFullYear() + '-' + pad(d.getMonth() + 1) + '-' + pad(d.getDate()); }
    function dateTime(d) { return day(d) + 'T' + pad(d.getHours()) + ':' + pad(d.getMinutes()) + ':00'; }
    function jsonDate(s) { return new Date(parseInt(/-?\d+/.exec(s)[0], 10)); }
    function selectedClass() { return $('#calendar-class').val(); }

    function loadSchedules() {
        var classId = selectedClass();
        if (!classId) { $('#calendar-schedules').empty(); return; }
        $('#calendar-schedules').load(url('schedules') + '/' + classId, function () {
            scheduleColors = {};
            $('#calendar-schedules .calendar-schedule').each(function () {
                scheduleColors[$(this).data('id')] = $(this).data('color') || null;
            });
            if (calendar) calendar.refetchEvents();
        });
    }

    function fetchEvents(info, success, failure) {
        var classes = $('.calendar-view-class:checked').map(function () { return { id: this.value, color: $(this).data('color') || null }; }).get();
        var type = views[calendar ? calendar.view.type : page.data('view')];
        var requests = $.map(classes, function (c) {
            return $.getJSON(url('events'), { studentclassid: c.id, startdate: day(info.start), enddate: day(info.end), calendartype: type, _: $.now() })
                .then(function (result) {
                    return $.map(result.events, function (e) {
                        var color = scheduleColors[e.ScheduleID] || c.color || undefined;
                        return {
                            id: e.ID,
                            title: e.DayNumber + '. dzień: ' + $.map(e.Exercises, function (x) { return x.Name; }).join(', '),
                            start: jsonDate(e.StartDate),
                            end: jsonDate(e.EndDate),
                            backgroundColor: color,
                            borderColor: color,
                            extendedProps: { lesson: e }
                        };
                    });
                });
        });
        $.when.apply($, requests).then(function () {
            success([].concat.apply([], $.makeArray(arguments).slice(0, requests.length)));
        }, failure);
    }

    function openDialog(title, content) {
        dialog.html(content).dialog({ title: title, modal: true, width: 500 }).dialog('open');
    }

    function placeDay(dayId, date) {
        $.get(url('create'), { id: dayId, date: day(date), studentclassid: selectedClass(), _: $.now() }, function (html) {
            openDialog('Ułóż dzień pracy', html);
        });
    }

    dialog.on('submit', '#calendar-working-day-form', function (e) {
        e.preventDefault();
        var form = $(this);
        $.post(form.attr('action'), form.serialize(), function (result) {
            if (result.error) {
                form.find('.calendar-error').text(result.error);
                return;
            }
            dialog.dialog('close');
            loadSchedules();
        });
    });

    function showLesson(event) {
        var lesson = event.extendedProps.lesson;
        var content = $('<div/>');
        content.append($('<p/>').text(event.start.toLocaleString('pl-PL') + ' (' + lesson.EstimatedTime + ' min)'));
        $.each(lesson.Exercises, function (i, x) {
            var item = $('<div class="calendar-exercise"/>');
            item.append($('<h4/>').text(x.Name));
            $.each([['Cele', x.Goals], ['Opis', x.Description], ['Szczegóły', x.Details], ['Materiały', x.Materials]], function (j, f) {
                if (f[1]) item.append($('<p/>').append($('<strong/>').text(f[0] + ': ')).append(f[1]));
            });
            $.each(x.Files, function (j, f) {
                item.append($('<p/>').append($('<a/>').attr('href', f.Link).text(f.Name)));
            });
            content.append(item);
        });
        content.append($('<button type="button"/>').text('Usuń ten dzień z kalendarza').click(function () {
            if (!confirm('Usunąć wszystkie lekcje tego dnia z kalendarza?')) return;
            $.post(url('delete'), { id: lesson.ScheduleDayID }, function (result) {
                if (!result.success) { alert(result.message); return; }
                dialog.dialog('close');
                loadSchedules();
            });
        }));
        openDialog(lesson.DayNumber + '. dzień', content);
    }

    function moveLesson(info) {
        var end = info.event.end || info.event.start;
        $.post(url('update'), { eventId: info.event.id, startDate: dateTime(info.event.start), endDate: dateTime(end) }, function (result) {
            if (!result.success) {
                alert(result.message);
                info.revert();
            }
        });
    }

    $.getJSON(url('settings'), { _: $.now() }, function (settings) {
        calendar = new FullCalendar.Calendar(document.getElementById('calendar'), {
            locale: 'pl',
            initialView: page.data('view'),
            headerToolbar: { left: 'prev,next today', center: 'title', right: 'dayGridMonth,timeGridWeek,timeGridDay' },
            views: { timeGridThreeDay: { type: 'timeGrid', duration: { days: 3 }, buttonText: '3 dni' } },
            slotMinTime: pad(settings.startHour) + ':00:00',
            slotMaxTime: pad(settings.endHour) + ':00:00',
            editable: true,
            eventDurationEditable: false,
            droppable: true,
            events: fetchEvents,
            drop: function (info) { placeDay($(info.draggedEl).data('id'), info.date); },
            eventDrop: moveLesson,
            eventClick: function (info) { showLesson(info.event); }
        });
        calendar.render();
        new FullCalendar.Draggable(document.getElementById('calendar-schedules'), {
            itemSelector: '.calendar-working-day',
            eventData: function (el) { return { title: $(el).text(), create: false }; }
        });
        $('#calendar-classes-view').load(url('classes-view'), function () { calendar.refetchEvents(); });
        $('#calendar-classes').load(url('classes'), loadSchedules);
    });

    $('#calendar-classes').on('change', '#calendar-class', loadSchedules);
    $('#calendar-classes-view').on('change', '.calendar-view-class', function () { calendar.refetchEvents(); });
    $('#calendar-classes-view').on('change', '.calendar-class-color', function () {
        var input = $(this);
        $.post(url('class-color'), { classId: input.data('id'), color: input.val() }, function () {
            $('.calendar-view-class[value="' + input.data('id') + '"]').data('color', input.val());
            calendar.refetchEvents();
        });
    });
    $('#calendar-schedules').on('change', '.calendar-schedule-color', function () {
        var input = $(this);
        $.post(url('schedule-color'), { scheduleId: input.data('id'), color: input.val() }, loadSchedules);
    });
    $('#calendar-pdf').click(function (e) {
        e.preventDefault();
        if (selectedClass()) $('#calendar-pdf-options').load(url('pdf') + '/' + selectedClass());
    });
});
