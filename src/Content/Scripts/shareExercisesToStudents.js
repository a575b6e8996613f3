// Sharing a schedule day's exercises and files with chosen students
// (School/ScheduleDays/ShareExercisesToStudents): GetAllShares lists the day's shares, Create and
// EditShare give the form as JSON and take it back as JSON, DeleteShare removes one.
(function ($, ko) {
    var EMPTY = '00000000-0000-0000-0000-000000000000';

    // "/Date(ms)/" from the server to the yyyy-mm-dd of a date field.
    function toDateInput(value) {
        var m = /\/Date\((-?\d+)\)\//.exec(value || '');
        if (!m) return '';
        var d = new Date(parseInt(m[1], 10));
        function two(n) { return (n < 10 ? '0' : '') + n; }
        return d.getFullYear() + '-' + two(d.getMonth() + 1) + '-' + two(d.getDate());
    }

    // The model from Create / EditShare, with what the form changes made observable.
    function ShareForm(model) {
        this.ID = model.ID;
        this.isNew = model.ID === EMPTY;
        this.Name = ko.observable(model.Name || '');
        this.ShowDate = ko.observable(toDateInput(model.ShowDate));
        this.NotUseCalendar = ko.observable(model.NotUseCalendar);
        this.Students = (model.Students || []).map(function (s) {
            return { ID: s.ID, FirstName: s.FirstName || '', LastName: s.LastName || '', IsShared: ko.observable(s.IsShared) };
        });
        // An exercise planned in two hours of the day is listed once.
        this.Exercises = (model.Exercises || []).filter(function (e, i, all) {
            return all.findIndex(function (x) { return x.ExerciseID === e.ExerciseID; }) === i;
        }).map(function (e) {
            return {
                ID: e.ID, ExerciseID: e.ExerciseID, Name: e.Name, IsShared: ko.observable(e.IsShared), Note: ko.observable(e.Note || ''),
                ExerciseFiles: (e.ExerciseFiles || []).map(function (f) {
                    return { ID: f.ID, FileID: f.FileID, ExerciseID: f.ExerciseID, Name: f.Name, IsShared: ko.observable(f.IsShared), Instruction: ko.observable(f.Instruction || '') };
                })
            };
        });
    }

    // What the actions bind: only the chosen students and the chosen exercises (an exercise left
    // out of an edited share is taken off it), each chosen exercise with all its files marked.
    ShareForm.prototype.toModel = function (dayId) {
        return {
            ID: this.ID,
            ScheduleDayID: dayId,
            Name: this.Name(),
            ShowDate: this.ShowDate() || null,
            NotUseCalendar: this.NotUseCalendar(),
            Students: this.Students.filter(function (s) { return s.IsShared(); }).map(function (s) {
                return { ID: s.ID, FirstName: s.FirstName, LastName: s.LastName, IsShared: true };
            }),
            Exercises: this.Exercises.filter(function (e) { return e.IsShared(); }).map(function (e) {
                return {
                    ID: e.ID, ExerciseID: e.ExerciseID, Name: e.Name, IsShared: true, Note: e.Note(),
                    ExerciseFiles: e.ExerciseFiles.map(function (f) {
                        return { ID: f.ID, FileID: f.FileID, ExerciseID: f.ExerciseID, Name: f.Name, IsShared: f.IsShared(), Instruction: f.Instruction() };
                    })
                };
            })
        };
    };

    function SharesViewModel(page) {
        var self = this;
        var dayId = page.data('day-id');
        self.shares = ko.observableArray([]);
        self.form = ko.observable(null);
        self.message = ko.observable('');

        self.load = function () {
            $.ajax({ url: page.data('all-url'), cache: false, dataType: 'json' }).done(function (list) { self.shares(list); });
        };

        function openForm(url, data) {
            $.ajax({ url: url, data: data, cache: false, dataType: 'json' })
                .done(function (model) {
                    self.message('');
                    self.form(new ShareForm(model));
                })
                .fail(function () {
                    self.form(null);
                    self.message('Nie można udostępnić: plan zajęć tego dnia nie jest przypisany do klasy.');
                });
        }

        self.newShare = function () { openForm(page.data('create-url'), { id: dayId }); };
        self.editShare = function (share) { openForm(page.data('edit-url'), { id: share.ID, scheduleid: dayId }); };
        self.cancel = function () { self.form(null); };

        self.save = function () {
            var form = self.form();
            $.ajax({
                url: form.isNew ? page.data('create-url') : page.data('edit-url'),
                type: 'POST', contentType: 'application/json', dataType: 'json',
                data: JSON.stringify(form.toModel(dayId))
            }).done(function (result) {
                if (result.success) {
                    self.form(null);
                    self.message('Udostępnienie zostało zapisane.');
                    self.load();
                } else {
                    self.message('Nie udało się zapisać: ' + result.exception);
                }
            }).fail(function () { self.message('Nie udało się zapisać udostępnienia.'); });
        };

        self.deleteShare = function (share) {
            if (!confirm('Usunąć udostępnienie?')) return;
            $.post(page.data('delete-url'), { id: share.ID }).done(function () {
                self.form(null);
                self.message('Udostępnienie zostało usunięte.');
                self.load();
            });
        };

        self.load();
    }

    $(function () {
        var page = $('#share-page');
        if (page.length) ko.applyBindings(new SharesViewModel(page), page[0]);
    });
})(jQuery, ko);
